/*
 * Handles the player's pickups, hits and the end of a run. OnTriggerEnter dispatches on the other
 * object's tag. Pickups raise score, gifts or lives with a sound and a half-second effect, and
 * "Bell" starts the bell power. "Home" ends the level as a success and adds level speeds into
 * AllGameController, while "Enemy" costs a life and ends the game at zero. paush brings in the end
 * menu and stops touch play; Update then calls checkState each frame, which shows the buttons for
 * that outcome and requests PlayHaven content once. In mode 3, Update also steers the player
 * during and after the bell.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class PlayerAttacting : MonoBehaviour
{
	public GameObject partFX;
	public GameObject starFX;
	public GameObject HeartFX;
	public AudioClip StarSound;
	public AudioClip HeardSound;
	public AudioClip ScoreSound;
	public AudioClip MagSound;
	public AudioClip GiftSound;
	public AudioClip santaLoss;
	public AudioClip bellSound;
	public AudioClip bellHOho;
	public AudioClip bost;
	public GameObject unique;
	public int musicrang;
	public AudioClip SoundtoPlay;
	[System.NonSerialized]
	public static AudioSource trickAudio;
	public GameObject Pause;
	public GameObject RedWarm;
	public int points;
	public int giftcount;
	private Transform thisTransform;
	[System.NonSerialized]
	public static bool attactEnemyFirst;
	public GameObject buttonReload;
	public GameObject buttonHome;
	public GameObject buttonPlayNext;
	public Transform GameOVerMenu;
	public float smothXY;
	public Vector3 Vel;
	private bool checkBellOne;
	public GameObject playhvenreq;
	[System.NonSerialized]
	public static bool playhaveReqisLoad;
	
	static PlayerAttacting ()
	{
		attactEnemyFirst = false;
		playhaveReqisLoad = false;
	}
	
	public PlayerAttacting ()
	{
		smothXY = 0.1f;
	}
	
	public virtual void Start()
	{
		// Static fields keep their values across scene reloads, so the once-per-end guard is reset
		// here.
		playhaveReqisLoad = false;
		checkBellOne = false;
		buttonReload.active = false;
		buttonHome.active = false;
		buttonPlayNext.active = false;
		trickAudio = (AudioSource)(gameObject.AddComponent(typeof(AudioSource)));
		thisTransform = transform;
		// In mode 1 the menu is hidden by scaling it to zero until paush restores it.
		if (GameController.SantaMode == 1)
		{
			Vector3 temp;
			temp = GameOVerMenu.localScale;
			temp.x = 0;
			GameOVerMenu.localScale = temp;
			temp = GameOVerMenu.localScale;
			temp.y = 0;
			GameOVerMenu.localScale = temp;
		}
	}
	
	public virtual void checkState()
	{
		// The flag makes this run once per end state, even though Update calls it every frame.
		if (GameController.IsGameOver && !playhaveReqisLoad)
		{
			buttonReload.active = true;
			buttonHome.active = true;
			buttonPlayNext.active = false;
			playhaveReqisLoad = true;
			PlayHavenManager.instance.OpenNotification();
			((PlayHavenContentRequester)(playhvenreq.GetComponent(typeof(PlayHavenContentRequester)))).Request();
		}
		else if (GameController.IsGameSucsec && !playhaveReqisLoad)
		{
			buttonReload.active = false;
			buttonHome.active = false;
			buttonPlayNext.active = true;
			playhaveReqisLoad = true;
			PlayHavenManager.instance.OpenNotification();
			((PlayHavenContentRequester)(playhvenreq.GetComponent(typeof(PlayHavenContentRequester)))).Request();
		}
	}
	
	public virtual void Update()
	{
		// In mode 1, falling to y -20 ends the game.
		if (GameController.SantaMode == 1 && transform.position.y <= -20 && !GameController.IsGameOver)
		{
			GameController.IsGameOver = true;
			paush();
		}
		if (GameController.IsGameOver || GameController.IsGameSucsec)
		{
			checkState();
		}
		// While the bell is active and tracking is off, this eases the player toward x 0, y 0. A
		// new one-second coroutine starts each frame, and the first to finish turns tracking back
		// on, which ends this branch.
		if (GameController.SantaMode == 3 && !PlayerDive.canTrack && GameController.BellActive)
		{
			Vector3 temp;
			temp = thisTransform.position;
			temp.y = Mathf.SmoothDamp(thisTransform.position.y, 0, ref Vel.y, smothXY);
			thisTransform.position = temp;
			temp = thisTransform.position;
			temp.x = Mathf.SmoothDamp(thisTransform.position.x, 0, ref Vel.x, smothXY);
			thisTransform.position = temp;
			StartCoroutine_Auto(setcanTrack());
		}
		// After the bell ends, this eases x toward -8 for about a second, until a setcheckBellOne
		// coroutine clears checkBellOne.
		if (!GameController.BellActive && GameController.SantaMode == 3 && checkBellOne)
		{
			Vector3 temp;
			temp = thisTransform.position;
			temp.x = Mathf.SmoothDamp(thisTransform.position.x, -8, ref Vel.x, smothXY);
			thisTransform.position = temp;
			StartCoroutine_Auto(setcheckBellOne());
		}
	}
	
	public virtual IEnumerator setcanTrack()
	{
		yield return new WaitForSeconds(1);
		PlayerDive.canTrack = true;
	}
	
	public virtual IEnumerator setcheckBellOne()
	{
		yield return new WaitForSeconds(1);
		checkBellOne = false;
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		float x;
		Vector3 temp;
		if (col.gameObject.tag == "Magnent")
		{
			trickAudio.PlayOneShot(MagSound);
			GameController.UseMag = true;
			Destroy(col.gameObject);
		}
		if (col.gameObject.tag == "Star")
		{
			trickAudio.PlayOneShot(StarSound);
			// A star adds 10 to giftCount and to giftSpeed1, and 200 to score.
			GameController.giftCount += 10;
			GameController.giftSpeed1 += 10;
			Destroy(col.gameObject);
			GameController.score += 200;
			// Destroy is deferred to the end of the frame, so the collider's position is still
			// readable here.
			unique = (GameObject)(Instantiate(starFX, col.gameObject.transform.position, Quaternion.identity));
			Destroy(unique, 0.5f);
		}
		if (col.gameObject.tag == "Heart")
		{
			trickAudio.PlayOneShot(HeardSound);
			// A heart sets lives to 2 rather than adding one.
			GameController.lives = 2;
			Destroy(col.gameObject);
			GameController.score += 500;
			unique = (GameObject)(Instantiate(HeartFX, col.gameObject.transform.position, Quaternion.identity));
			Destroy(unique, 0.5f);
		}
		if (col.gameObject.tag == "Bell")
		{
			trickAudio.PlayOneShot(bellSound);
			trickAudio.PlayOneShot(bellHOho);
			trickAudio.PlayOneShot(bost);
			Destroy(col.gameObject);
			GameController.score += 700;
			GameController.bellpower = true;
			PlayerDive.canTrack = false;
			temp = thisTransform.eulerAngles;
			temp.x = 0;
			thisTransform.eulerAngles = temp;
			checkBellOne = true;
		}
		if (col.gameObject.tag == "Home")
		{
			GameController.TimeTheEnd = true;
			if (GameController.SantaMode == 1)
			{
				// Mode 1 moves the parent 50 units on x and makes it kinematic, so physics no
				// longer moves it.
				x = thisTransform.parent.position.x + 50;
				temp = thisTransform.parent.position;
				temp.x = x;
				thisTransform.parent.position = temp;
				thisTransform.parent.rigidbody.isKinematic = true;
			}
			if (GameController.SantaMode == 3)
			{
				PlayerDive.isRuner = false;
				GameController.LevelSanta += 1;
				AllGameController.timeForPlay += 50;
			}
			// These totals grow with each home reached.
			AllGameController.M_GiftMoment += GameController.GlobleGiftMovementSpeed;
			AllGameController.M_EnemyMoment += GameController.GlobleEnemyMovementSpeed;
			AllGameController.M_BGSpeed += GameController.BGgroundSpeed;
			AllGameController.M_GiftRatation += GameController.GlobleGiftRotationSpeed;
			GameController.IsGameSucsec = true;
			paush();
		}
		if (col.gameObject.tag == "Bear" || col.gameObject.tag == "ginger" || col.gameObject.tag == "SnowMan")
		{
			if (GameController.SantaMode == 1)
			{
				StartCoroutine_Auto(setRedWarm());
			}
		}
		if (col.gameObject.tag == "Enemy")
		{
			// Lives never drop below 0. With lives at 1, a hit leaves 0 and ends the game; a hit
			// at 0 ends it again.
			if (GameController.lives >= 1)
			{
				GameController.lives--;
			}
			StartCoroutine_Auto(setRedWarm());
			if (GameController.lives == 0)
			{
				GameController.IsGameOver = true;
				paush();
			}
			// Objects named "Rock" stay in place after a hit.
			if (!(col.gameObject.name == "Rock"))
			{
				Destroy(col.gameObject);
			}
		}
		if (col.gameObject.tag == "item")
		{
			GameController.giftSpeed1++;
			Destroy(col.gameObject);
			trickAudio.PlayOneShot(GiftSound);
			// points is this component's field, so every gift adds the same amount.
			GameController.score += points;
			GameController.giftCount++;
			unique = (GameObject)(Instantiate(partFX, col.gameObject.transform.position, Quaternion.identity));
			Destroy(unique, 0.5f);
		}
	}
	
	/// <summary>
	/// Shows the end menu: in mode 1 it first restores the menu's scale to 1, then BringIn runs.
	/// Setting TimeTheEnd stops GingerSrow firing, and Pause is hidden.
	/// </summary>
	public virtual void paush()
	{
		if (GameController.SantaMode == 1)
		{
			Vector3 temp;
			temp = GameOVerMenu.localScale;
			temp.x = 1;
			GameOVerMenu.localScale = temp;
			temp = GameOVerMenu.localScale;
			temp.y = 1;
			GameOVerMenu.localScale = temp;
			temp = GameOVerMenu.localScale;
			temp.z = 1;
			GameOVerMenu.localScale = temp;
		}
		((UIPanel)GameOVerMenu.GetComponent(typeof(UIPanel))).BringIn();
		GameController.TimeTheEnd = true;
		PlayerTouchFly_Controller.touchPlay = false;
		Pause.active = false;
	}
	
	/// <summary>
	/// Flashes RedWarm for 0.2 s without touching timeScale.
	/// </summary>
	public virtual IEnumerator setRedWarm()
	{
		RedWarm.active = true;
		RedWarm.transform.GetChild(0).gameObject.active = true;
		yield return new WaitForSeconds(0.2f);
		RedWarm.active = false;
		RedWarm.transform.GetChild(0).gameObject.active = false;
	}
}
