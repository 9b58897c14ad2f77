/*
 * Spawns Enemy1 from a point that ping-pongs between y 0 and 3. The gap between spawns is drawn at
 * random from a range that shrinks as LevelSanta rises. Timing follows the shared
 * GameController.timePluse clock, not Time.time, and spawning stops 15 units before timeTheEnd.
 * After that, the spawner creates the House prefab once, adds HouseMove to it and names it "Home".
 */
using System;
using UnityEngine;

[Serializable]
public class EnemySpawner : MonoBehaviour
{
    private int create1 = 1;
    public int Spawn;
    public Transform Enemy1;
    private float lastShot;
    public Vector3 iniPos;
    public Transform House;
    private bool isSpawnSet;

    public virtual void Start()
    {
        this.iniPos = this.transform.position;
        this.create1 = 1;
    }

    public virtual void Update()
    {
        if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec && GameController.timePluse < (GameController.timeTheEnd - 15f))
        {
            // The spawn gap is re-rolled once per cycle, because the flag is cleared after each
            // spawn and every gap gets a fresh value.
            if (!this.isSpawnSet)
            {
                this.isSpawnSet = true;
                // Integer Random.Range excludes its max. Level 1 gives 9 to 14, level 3 gives 3 or
                // 4, and levels 7 and up give only 1 (Range(1, 1) returns 1). A level below 1
                // leaves Spawn unchanged.
                if (GameController.LevelSanta == 1)
                {
                    this.Spawn = UnityEngine.Random.Range(9, 15);
                }
                if (GameController.LevelSanta == 2)
                {
                    this.Spawn = UnityEngine.Random.Range(7, 10);
                }
                if (GameController.LevelSanta == 3)
                {
                    this.Spawn = UnityEngine.Random.Range(3, 5);
                }
                if (GameController.LevelSanta == 4)
                {
                    this.Spawn = UnityEngine.Random.Range(2, 3);
                }
                if (GameController.LevelSanta == 5)
                {
                    this.Spawn = UnityEngine.Random.Range(1, 3);
                }
                if (GameController.LevelSanta == 6)
                {
                    this.Spawn = UnityEngine.Random.Range(1, 3);
                }
                if (GameController.LevelSanta == 7)
                {
                    this.Spawn = UnityEngine.Random.Range(1, 2);
                }
                if (GameController.LevelSanta == 8)
                {
                    this.Spawn = UnityEngine.Random.Range(1, 2);
                }
                if (GameController.LevelSanta == 9)
                {
                    this.Spawn = UnityEngine.Random.Range(1, 2);
                }
                if (GameController.LevelSanta >= 10)
                {
                    this.Spawn = UnityEngine.Random.Range(1, 1);
                }
            }
            float newY = Mathf.PingPong(Time.time, 3f);
            Vector3 position = this.transform.position;
            position.y = newY;
            this.transform.position = position;
            // Example: with lastShot 20 and Spawn 9, the next enemy appears once timePluse passes
            // 29.
            if ((GameController.timePluse > (this.lastShot + this.Spawn)) && GameController.spwners)
            {
                if (GameController.timePluse != 0f)
                {
                    this.lastShot = GameController.timePluse;
                    this.isSpawnSet = false;
                    UnityEngine.Object.Instantiate(this.Enemy1, this.transform.position, Quaternion.identity);
                }
            }
        }
        else if ((GameController.timePluse == GameController.timeTheEnd) && (this.create1 == 1))
        {
            // This branch runs only after the spawn window has closed. It fires on the frame
            // timePluse equals timeTheEnd exactly, and create1 limits it to one house.
            Transform house = (Transform) UnityEngine.Object.Instantiate(this.House, new Vector3(this.transform.position.x, -10f, 0.7f), Quaternion.identity);
            house.gameObject.AddComponent<HouseMove>();
            house.gameObject.name = "Home";
            this.create1 = 2;
        }
    }
}
