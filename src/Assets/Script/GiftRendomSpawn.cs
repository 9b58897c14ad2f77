/*
 * Moves a spawner up and down and, at a spacing counted in GameController's whole-second ticks,
 * creates one of ten gift prefabs chosen at random at its position. Spawning waits for
 * GameController.spwners, which is set five seconds after the scene starts. Both motion and
 * spawning stop on pause, game over, success or time-out, and once fewer than ten seconds of play
 * remain.
 */
using UnityEngine;

public class GiftRendomSpawn : MonoBehaviour {
   
    public float speed;
    public float yPos;
    public GameObject[] RendomSpawm;
	public Vector3 initPos;
    public bool EnemySpawn = true;
    public float Spawn;
    float lastShot = 0;
    public int functionID;
    public GameObject GiftArray;
    public GameObject GiftArray1;
    public GameObject GiftArray2;
    public GameObject GiftArray3;
    public GameObject GiftArray4;
    public GameObject GiftArray5;
    public GameObject GiftArray6;
    public GameObject GiftArray7;
    public GameObject GiftArray8;
    public GameObject GiftArray9;
    // Update is called once per frame
    void Update()
    {

        if (GameController.TimeTheEnd == false && GameController.IsPause == false && GameController.IsGameOver == false && GameController.IsGameSucsec == false && GameController.timePluse <= (GameController.timeTheEnd - 10))
        {
            // The y position ping-pongs between initPos.x and initPos.x + yPos at a rate set by
            // speed; x and z are kept as they are.
            float newPosition = initPos.x + Mathf.PingPong(Time.time * speed, yPos);
            transform.position = new Vector3(transform.position.x, newPosition, transform.position.z);
            if (GameController.spwners == true)
            {
                // Spawn is the gap in ticks: with Spawn 2 and lastShot 4, the next gift comes at
                // timePluse 7, the first tick above 6.
                if (GameController.timePluse > lastShot + Spawn)
                {
                    Tofire();  //ฟังชั่น
                }
            }
        }
        
    }
    public void Tofire()
    {
        // Recording the tick first stops a second spawn on the same tick, since Update checks
        // every frame.
        lastShot = GameController.timePluse;
        // The int overload excludes 10, giving 0 to 9, one equally likely value per case below.
        functionID = Random.Range(0, 10);  //สุ่มฟังชั่น
        switch (functionID)  // คือ ฟังชั่น ถ้าเป็น 0 ให้ทำอันนี้
        {
            case 0:
                Spawn1();
                break;
            case 1:
                Spawn2();
                break;
            case 2:
                Spawn3();
                break;
            case 3:
                Spawn4();
                break;
            case 4:
                Spawn5();
                break;
            case 5:
                Spawn6();
                break;
            case 6:
                Spawn7();
                break;
            case 7:
                Spawn8();
                break;
            case 8:
                Spawn9();
                break;
            case 9:
                Spawn10();
                break;
            default:
                Debug.LogError("No function defined for random functionID #" + functionID);
                break;
        }
    }
    //finction GiftSpawn
    public void Spawn1()
    {
        // Each SpawnN copies its prefab at the spawner's current position and rotation, so the
        // current ping-pong height decides where the gift appears.
        Instantiate(GiftArray, transform.position, transform.rotation);

    }
    public void Spawn2()
    {
        Instantiate(GiftArray1, transform.position, transform.rotation);

    }
    public void Spawn3()
    {
        Instantiate(GiftArray2, transform.position, transform.rotation);

    }
    public void Spawn4()
    {
        Instantiate(GiftArray3, transform.position, transform.rotation);

    }
    public void Spawn5()
    {
        Instantiate(GiftArray4, transform.position, transform.rotation);

    }
    public void Spawn6()
    {
        Instantiate(GiftArray5, transform.position, transform.rotation);

    }
    public void Spawn7()
    {
        Instantiate(GiftArray6, transform.position, transform.rotation);

    }
    public void Spawn8()
    {
        Instantiate(GiftArray7, transform.position, transform.rotation);

    }
    public void Spawn9()
    {
        Instantiate(GiftArray8, transform.position, transform.rotation);

    }
    public void Spawn10()
    {
        Instantiate(GiftArray9, transform.position, transform.rotation);

    }
}
