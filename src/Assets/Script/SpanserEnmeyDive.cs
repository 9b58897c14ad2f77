/*
 * Spawns Enemy1 or Enemy2 at this object's x at random intervals. It does this only while more
 * than 15 seconds remain before GameController.timeTheEnd and GameController.spwners is true.
 * After that window it places a single House ahead of this object on the frame when the clock
 * equals the end time.
 */
using UnityEngine;

[System.Serializable]
public class SpanserEnmeyDive : MonoBehaviour
{
	public Transform Enemy1;

	public Transform Enemy2;

	public Transform House;

	public int Spawn;

	private float lastShot;

	private Transform thisTransform;

	public SpanserEnmeyDive()
	{
		create1 = 1;
	}

	private int create1;

	private float TagPos;

	private Transform Player;

	private bool isSpawnSet;

	public virtual void Start()
	{
		thisTransform = transform;
		create1 = 1;
		Player = GameObject.Find("Player").transform;
	}

	public virtual void Update()
	{
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
		{
			if (GameController.timePluse < (GameController.timeTheEnd - 15))
			{
				// The interval is drawn once per spawn. Random.Range with ints excludes the
				// maximum, so level 1 gives 9–19 seconds and levels 7–9 always give 1. Level 10+
				// calls Range(1,1), which returns 1. At a level below 1 Spawn keeps its previous
				// value, starting at 0.
				if (!isSpawnSet)
				{
					isSpawnSet = true;
					if (GameController.LevelSanta == 1)
					{
						Spawn = Random.Range(9, 20);
					}
					if (GameController.LevelSanta == 2)
					{
						Spawn = Random.Range(7, 10);
					}
					if (GameController.LevelSanta == 3)
					{
						Spawn = Random.Range(3, 5);
					}
					if (GameController.LevelSanta == 4)
					{
						Spawn = Random.Range(2, 3);
					}
					if (GameController.LevelSanta == 5)
					{
						Spawn = Random.Range(1, 3);
					}
					if (GameController.LevelSanta == 6)
					{
						Spawn = Random.Range(1, 3);
					}
					if (GameController.LevelSanta == 7)
					{
						Spawn = Random.Range(1, 2);
					}
					if (GameController.LevelSanta == 8)
					{
						Spawn = Random.Range(1, 2);
					}
					if (GameController.LevelSanta == 9)
					{
						Spawn = Random.Range(1, 2);
					}
					if (GameController.LevelSanta >= 10)
					{
						Spawn = Random.Range(1, 1);
					}
				}
				// After each spawn, lastShot is moved to the current time and isSpawnSet is
				// cleared, so the next interval is drawn on the following frame.
				if ((GameController.timePluse > (lastShot + Spawn)) && GameController.spwners == true)
				{
					lastShot = GameController.timePluse;
					isSpawnSet = false;
					Transform enemy;
					// Range(1,3) returns 1 or 2, so each enemy prefab has an even chance.
					if (Random.Range(1, 3) == 1)
					{
						enemy = Enemy1;
					}
					else
					{
						enemy = Enemy2;
					}
					// Range(1,4) returns 1–3, so one spawn in three aims at the player's current
					// y. The rest use an integer y from -1 to 9.
					if (Random.Range(1, 4) == 2)
					{
						TagPos = Player.position.y;
					}
					else
					{
						TagPos = Random.Range(-1, 10);
					}
					Instantiate(enemy, new Vector3(transform.position.x, TagPos, 0), Quaternion.identity);
				}
			}
			else
			{
				// The house appears only on the frame when timePluse equals timeTheEnd exactly.
				// Setting create1 to 2 keeps it to one house.
				if (GameController.timePluse == GameController.timeTheEnd && create1 == 1)
				{
					Transform house = (Transform)Instantiate(this.House, new Vector3(thisTransform.position.x + 30, 7, -2), Quaternion.identity);
					Vector3 houseAngles = house.transform.eulerAngles;
					houseAngles.z = 90;
					house.transform.eulerAngles = houseAngles;
					house.transform.gameObject.AddComponent(typeof(itemMoment1));
					create1 = 2;
				}
			}
		}
	}
}
