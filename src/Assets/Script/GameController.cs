/*
 * Runs one play session. Awake resets the static state that the spawners and other scripts read,
 * starts random background music and, after five seconds, enables spawning and per-frame scoring.
 * Each unpaused frame Update advances a one-second tick counter, applies the timed bell and magnet
 * power-ups, adds points, and copies the instance speed settings into the static fields. When the
 * game ends or succeeds, the final totals are shown. On a failed run, a five-entry high score list
 * in PlayerPrefs is also updated.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour
{
    /// <summary>
    /// Points from survival time; the final total adds twelve per gift on top of this.
    /// </summary>
    public static int score;
    public static int giftCount;
    public static float GlobleGiftMovementSpeed;
    public static int GlobleGiftRotationSpeed;
    public static float GlobleEnemyMovementSpeed;
    public static int lives = 1;
    public static float LevelSanta = 1;
    public static bool UseMag;
    public static bool bellpower;
    public static bool countPoint;
    /// <summary>
    /// Seconds left on the magnet power-up; Update reloads it to 20 when it runs out.
    /// </summary>
    public float tim;
    public float BGSpeed = 0.19f;
    public static float BGgroundSpeed;
    public float GGiftMovementSpeed;
    public int GGiftRotationSpeed;
    public float GEnemyMovementSpeed;
    public static int giftSpeed1 = 0;
    public GUISkin guiSkin;
    public GameObject ScoreText;
    public GameObject GiftText;
    public GameObject TotalScore;
    public GameObject muteButton;
    public float BGspeedDetect;
    public bool BGspflag = false;
    bool startCount = false;
    int  pointOnTime;
    public static int BGtextureSet = 0;
    public GameObject MenuPanel;
    GameObject GiftGUI;
    GameObject PowerBoss;
    public GameObject sheil;
    public GameObject player;
    float countdowntime = 10;
    public GameObject frontsheil;

    public AudioClip[] MusicBG;
    public int i = 0;

    public AudioClip GiftSongs;
    public static AudioSource trickAudio;
    public static bool BellActive;
    public static bool spwners = false;
    public GameObject spwnder1;
    public GameObject spwnder2;
    public GameObject spwnder3;
    public GameObject spwnder4;
    public GameObject spwnder5;
    public GameObject spwnder6;
    /// <summary>
    /// Whole seconds elapsed, counted by Update; spawners compare it with timeTheEnd so they stop
    /// ten seconds before the end.
    /// </summary>
    public static int timePluse;
    public static float timeCon;
    public static int timeTheEnd;
    public static bool TimeTheEnd;
    public static int SantaMode = 0;
    public int santaModePrivate = 0;

    public static float timeDestroyer;
    public float timeDestroyerIn;
    public Transform totalGiftTr;
    public Transform Totalall;

    public static bool IsPause = false;
    public static bool IsGameOver = false;
    public static bool IsGameSucsec = false;
    public static bool AriveHome = false;
    float lastShot;

    void Awake()
    {
        Debug.Log("Level : "+LevelSanta);
      
        // Play length in seconds, truncated to an int.
        timeTheEnd = (int)AllGameController.timeForPlay;
        // StartCoroutine runs setOnSart up to its first yield at once, so setLevel and the state
        // resets happen inside Awake. The lines below then overwrite the static speeds, which
        // Update replaces every frame anyway.
        StartCoroutine(setOnSart());
        GlobleGiftMovementSpeed = -10;
        GlobleGiftRotationSpeed = 75;
        GlobleEnemyMovementSpeed = -8;
        UseMag = false;
        bellpower = false;
        countPoint = false;
        BGgroundSpeed = 0.19f;
        giftSpeed1 = 0;
        spwners = false;
        timeDestroyer = timeDestroyerIn;
    }
    public IEnumerator setOnSart()
    {
        Time.timeScale = 1;
        setLevel();
        if (santaModePrivate == 1)
        {
            MenuPanel.transform.localScale = new Vector3(0, 0, 0);
            MenuPanel.transform.localScale = new Vector3(0, 0, 0);
            MenuPanel.transform.localScale = new Vector3(0, 0, 0);
        }
        timePluse = 0;
        timeCon = 0;
        AriveHome = false;
        IsPause = false;
        TimeTheEnd = false;
        IsGameOver = false;
        IsGameSucsec = false;
        SantaMode = santaModePrivate;
        // The int overload of Random.Range excludes the upper bound, so both picks are 0, 1 or 2;
        // MusicBG needs at least three clips.
        BGtextureSet = Random.Range(0, 3);
        trickAudio = gameObject.AddComponent<AudioSource>();
        i = Random.Range(0, 3);
        trickAudio.clip = MusicBG[i];
        trickAudio.loop = true;
        trickAudio.Play();

        // Gives a five-second lead-in before spawners and scoring start.
        yield return new WaitForSeconds(5);

            muteButton.active = true;
            spwners = true;
            countPoint = true;
       
    }
    // Use this for initialization
    void Start()
    {
       
    }
    /// <summary>
    /// Scales difficulty by LevelSanta and is applied once per scene load from setOnSart. At level
    /// 1 the gift and enemy speeds drop by (1+4)/10 = 0.5, moving further below zero, and BGSpeed
    /// rises by 1.5/100, from 0.19 to 0.205.
    /// </summary>
    public void setLevel()
    {
        GGiftMovementSpeed = GGiftMovementSpeed - ((LevelSanta + 4) / 10);
        GEnemyMovementSpeed = GEnemyMovementSpeed - ((LevelSanta + 4) / 10);
        BGSpeed = BGSpeed + ((LevelSanta + 0.5f) / 100);
    }
    //จับเวลา
    // Update is called once per frame
    void Update()
    {
        
        if(IsPause==false)
        {
        // Ticks timePluse at most once per frame after more than a second has passed. For example,
        // with timeCon 0 and Time.time 1.02, timePluse becomes 1 and timeCon 1.02, so any frame
        // overshoot carries into the next tick.
        if (timeCon + 1 < Time.time)
        {
            timePluse++;
            timeCon = Time.time;
        }
        // bellpower is a one-shot trigger: it is cleared at the end of this block, so the 0.3
        // boost is added once and its start second is stored in BGspeedDetect.
        if ( bellpower == true)
                {
                    score = (int)(score + 1 * Time.deltaTime);
            frontsheil.active = true;
            BellActive = true;
            BGSpeed += 0.3f;
            BGspeedDetect = Mathf.Round(Time.time);
            BGspflag = true;
            print("eat");
            if (SantaMode == 3)
            {
                player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, -50, player.transform.eulerAngles.z);
            }
            bellpower = false;
        }
        // Ends the boost on any frame where the rounded elapsed time is 10, which is from 9.5 to
        // just under 10.5 seconds after the start. BGspflag keeps the 0.3 from being subtracted
        // twice.
        if (Mathf.Round(Time.time - BGspeedDetect) == 10 && BGspflag == true)
        {
            BGSpeed -= 0.3f;
            BGspflag = false;
            print("release");
            frontsheil.active = false;
            BellActive = false;
            if (SantaMode == 3)
            {
                player.transform.eulerAngles = new Vector3(player.transform.eulerAngles.x, 0, player.transform.eulerAngles.z);
            }
        }
        if (countPoint == true)
                    timecountF();
      
        // setStopcountPoint clears countPoint, so this runs only on the first frame after the game
        // ends or succeeds.
        if((IsGameOver == true && countPoint == true) || (IsGameSucsec == true && countPoint ==true ))
                    setStopcountPoint();
        // Publishes the instance values to the statics every frame, so changes from setLevel, the
        // bell boost or slate reach anything reading the statics.
        BGgroundSpeed = BGSpeed;
        GlobleGiftMovementSpeed = this.GGiftMovementSpeed;
        GlobleGiftRotationSpeed = GGiftRotationSpeed;
        GlobleEnemyMovementSpeed = GEnemyMovementSpeed;
        if (UseMag == true)
        {
            tim -= 1 * Time.deltaTime;

            sheil.active = true;
           
        }
        // Checked even when the magnet is off; tim only counts down while UseMag is true, and
        // reaching zero turns the shield off and reloads 20 seconds.
        if (tim <= 0)
        {
            UseMag = false;
            sheil.active = false;
            tim = 20;
        }
        giftSpeed1 = Mathf.Clamp(giftSpeed1, 0, 100);
        TotalScore.GetComponent<exSpriteFont>().text = score.ToString();
        ScoreText.GetComponent<exSpriteFont>().text = "Score : " + score.ToString();
        GiftText.GetComponent<exSpriteFont>().text = "= " + giftCount.ToString();
    }
    }

    public void slate()
    {
        this.GGiftMovementSpeed = -10;
    }
    public void useslate()
    {
        this.GGiftMovementSpeed = -10;
        startCount = true;
    }
    
    /// <summary>
    /// Adds one point per frame while countPoint is set, because deltaTime is below one second at
    /// any normal frame rate and the cast drops it.
    /// </summary>
    public void timecountF()
    {
        pointOnTime = (int)(1 + Time.deltaTime);
        score += pointOnTime;
    }
    /// <summary>
    /// Shows the totals, where the final figure is giftCount*12 + score; for example, 3 gifts and
    /// 100 points give 136.
    /// </summary>
    public void setStopcountPoint()
    {
        totalGiftTr.GetComponent<exSpriteFont>().text = giftCount.ToString();
        Totalall.GetComponent<exSpriteFont>().text = ((giftCount*12 + score) + "");
        ScoreText.GetComponent<exSpriteFont>().text = score.ToString();
        countPoint = false;
        // Only a failed run is recorded. With a stored list, the new total replaces the last
        // (lowest) entry if larger, and the nested loop re-sorts descending: [50,40,30,20,10] with
        // 36 becomes [50,40,30,20,36], then [50,40,36,30,20]. Without a stored list, a five-slot
        // list is saved with the total first and zeros after it.
        if (IsGameOver == true && IsGameSucsec == false)
        {
            int[] scoreForCheck = new int[5];
            scoreForCheck[0] = 0;
            scoreForCheck[1] = 0;
            scoreForCheck[2] = 0;
            scoreForCheck[3] = 0;
            scoreForCheck[4] = 0;
            int temp = 0;
            if (PlayerPrefs.HasKey("ScoreList"))
            {
                scoreForCheck = PlayerPrefsX.GetIntArray("ScoreList");
                if (((giftCount * 12) + score) > scoreForCheck[scoreForCheck.Length - 1])
                    scoreForCheck[scoreForCheck.Length - 1] = ((giftCount * 12) + score);
                for (int i = 0; i < scoreForCheck.Length; i++)
                {
                    for (int j = i + 1; j < scoreForCheck.Length; j++)
                    {
                        if (scoreForCheck[i] < scoreForCheck[j])
                        {
                            temp = scoreForCheck[i];
                            scoreForCheck[i] = scoreForCheck[j];
                            scoreForCheck[j] = temp;
                        }
                    }

                }
                PlayerPrefsX.SetIntArray("ScoreList", scoreForCheck);
            }
            else
            {

                scoreForCheck[0] = ((giftCount * 12) + score);
                PlayerPrefsX.SetIntArray("ScoreList", scoreForCheck);

            }
        }
    }
	/// <summary>
	/// Shows the menu panel, lowers this object's music volume and disables touch flight; IsPause
	/// itself is not set here.
	/// </summary>
	public void paush(){

        MenuPanel.GetComponent<UIPanel>().BringIn();
        GetComponent<AudioSource>().volume = 0.2f;

        PlayerTouchFly_Controller.touchPlay = false;
	}
}
