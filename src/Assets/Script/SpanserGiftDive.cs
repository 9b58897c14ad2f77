/*
 * Spawns gifts and four kinds of power-up (Heat, Magnet, Bell and star prefabs) ahead of this
 * object. Each kind has its own timer driven by GameController.timePluse. Spawning runs only while
 * spwners is true and at least 15 seconds remain before timeTheEnd. A timer fires when its
 * interval added to its last-shot time falls behind the clock. setTGift redraws the gift, Heat and
 * Magnet intervals from GameController.LevelSanta, and it runs again after each Heat or Magnet
 * spawn. Power-ups receive itemMoment1 after losing some movement or destroyer components, and
 * gifts receive DestroyerDive.
 */
using UnityEngine;

[System.Serializable]
public class SpanserGiftDive : MonoBehaviour
{
	public float lastShot;

	public float timeGift;

	public Transform Gift1;

	public Transform Heat;

	public Transform Magnet;

	public Transform Bell;

	public Transform star;

	private float timeHeat;

	public float timeHeatLastShoot;

	private float timeMagnet;

	public float timeMagnetLastShoot;

	private float timeBell;

	public float timeBellLastShoot;

	private float timeStar;

	public float timeStarLastShoot;

	private Transform thisTransform;

	public Transform G1;

	public Transform G2;

	public Transform G3;

	public Transform G4;

	public Transform G5;

	public Transform G6;

	public SpanserGiftDive()
	{
		this.timeGift = 7.945888f;
	}

	public virtual void Start()
	{
		thisTransform = transform;
		// setTGift overwrites timeHeat and timeMagnet for any level of 1 or more, but timeBell and
		// timeStar stay fixed. The first star comes once timePluse passes 3.69 + 10.119 ≈ 13.8.
		// The first bell comes after about 56.9.
		timeHeat = 34.03286f;
		timeMagnet = 35.65273f;
		timeBell = 55.61013f;
		timeBellLastShoot = 1.29f;
		timeMagnetLastShoot = 4.295552f;
		timeHeatLastShoot = 2.639999f;
		timeStar = 10.11904f;
		timeStarLastShoot = 3.69f;
		setTGift();
	}

	public virtual void setTGift()
	{
		// Integer Random.Range excludes the maximum, so at level 1 the heat interval is 25–34
		// seconds. At a level below 1 the values set in Start remain.
		if (GameController.LevelSanta == 1)
		{
			timeGift = 7.945888f;
			timeHeat = Random.Range(25, 35);
			timeMagnet = Random.Range(25, 35);
		}
		if (GameController.LevelSanta == 2)
		{
			timeGift = 7.945888f;
			timeHeat = Random.Range(20, 25);
			timeMagnet = Random.Range(20, 25);
		}
		if (GameController.LevelSanta == 3)
		{
			timeGift = 7.945888f;
			timeHeat = Random.Range(15, 20);
			timeMagnet = Random.Range(15, 20);
		}
		if (GameController.LevelSanta == 4)
		{
			timeGift = 6.945888f;
			timeHeat = Random.Range(10, 20);
			timeMagnet = Random.Range(10, 20);
		}
		if (GameController.LevelSanta == 5)
		{
			timeGift = 6.945888f;
			timeHeat = Random.Range(10, 17);
			timeMagnet = Random.Range(10, 17);
		}
		if (GameController.LevelSanta == 6)
		{
			timeGift = 6.945888f;
			timeHeat = Random.Range(10, 15);
			timeMagnet = Random.Range(10, 15);
		}
		if (GameController.LevelSanta == 7)
		{
			timeGift = 5.945888f;
			timeHeat = Random.Range(7, 13);
			timeMagnet = Random.Range(7, 13);
		}
		if (GameController.LevelSanta == 8)
		{
			timeGift = 5.945888f;
			timeHeat = Random.Range(7, 10);
			timeMagnet = Random.Range(7, 10);
		}
		if (GameController.LevelSanta == 9)
		{
			timeGift = 5.945888f;
			timeHeat = Random.Range(5, 15);
			timeMagnet = Random.Range(5, 15);
		}
		if (GameController.LevelSanta >= 10)
		{
			timeGift = 3.945888f;
			timeHeat = Random.Range(5, 10);
			timeMagnet = Random.Range(5, 10);
		}
	}

	public virtual void Update()
	{
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec && GameController.timePluse <= (GameController.timeTheEnd - 15) && GameController.spwners == true)
		{
			// lastShot starts at 0, so at level 1 the first gift comes once timePluse passes about
			// 7.95.
			if (GameController.timePluse > (lastShot + timeGift))
			{
				Tofire();
			}
			// Heat fires once timePluse moves past timeHeat + timeHeatLastShoot. For example, with
			// an interval of 17 and a last shot at 40, it fires after 57.
			if (!((timeHeat + timeHeatLastShoot) >= GameController.timePluse))
			{
				createHeat();
				timeHeatLastShoot = GameController.timePluse;
				setTGift();
			}
			// While UseMag is set, the magnet timer is not reset. If the interval has already
			// passed, a magnet spawns on the first frame after UseMag clears. The bell works the
			// same way with BellActive.
			if (((timeMagnet + timeMagnetLastShoot) < GameController.timePluse) && !GameController.UseMag)
			{
				createMagnet();
				timeMagnetLastShoot = GameController.timePluse;
				setTGift();
			}
			if (((timeBell + timeBellLastShoot) < GameController.timePluse) && !GameController.BellActive)
			{
				createBell();
				timeBellLastShoot = GameController.timePluse;
			}
			if (!((timeStar + timeStarLastShoot) >= GameController.timePluse))
			{
				createStar();
				timeStarLastShoot = GameController.timePluse;
			}
		}
	}

	public virtual void createHeat()
	{
		// randY is an integer from -10 to 9. The loop body runs exactly once.
		int randY = Random.Range(-10, 10);
		for (int i = 1; i <= 1; i++)
		{
			Transform heat = (Transform)Instantiate(Heat, new Vector3(thisTransform.position.x + 10, randY, thisTransform.position.z), Quaternion.identity);
			Vector3 heatAngles = heat.transform.eulerAngles;
			heatAngles.z = 90;
			heat.transform.eulerAngles = heatAngles;
			// Removing Destroyer and adding itemMoment1 swaps the pickup's behaviour for this
			// spawner. The z rotation of 90 turns it for this view.
			Destroy(heat.gameObject.GetComponent(typeof(Destroyer)));
			heat.gameObject.AddComponent(typeof(itemMoment1));
		}
	}

	public virtual void createBell()
	{
		int randY = Random.Range(-10, 10);
		for (int i = 1; i <= 1; i++)
		{
			Transform bell = (Transform)Instantiate(Bell, new Vector3(thisTransform.position.x + 15, randY, thisTransform.position.z), Quaternion.identity);
			Vector3 bellAngles = bell.transform.eulerAngles;
			bellAngles.z = 90;
			bell.transform.eulerAngles = bellAngles;
			// The bell spawns 15 units ahead and loses its RendomMovementUPdown component.
			Destroy(bell.gameObject.GetComponent(typeof(RendomMovementUPdown)));
			bell.gameObject.AddComponent(typeof(itemMoment1));
		}
	}

	public virtual void createStar()
	{
		int randY = Random.Range(-10, 10);
		for (int i = 1; i <= 1; i++)
		{
			Transform star = (Transform)Instantiate(this.star, new Vector3(thisTransform.position.x + 20, randY, thisTransform.position.z), Quaternion.identity);
			star.gameObject.AddComponent(typeof(itemMoment1));
			// The star spawns 20 units ahead and loses StarsMovement. Here itemMoment1 is added
			// before the rotation rather than after.
			Destroy(star.gameObject.GetComponent(typeof(StarsMovement)));
			Vector3 starAngles = star.transform.eulerAngles;
			starAngles.z = 90;
			star.transform.eulerAngles = starAngles;
		}
	}

	public virtual void createMagnet()
	{
		int randY = Random.Range(-10, 10);
		for (int i = 1; i <= 1; i++)
		{
			Transform mag = (Transform)Instantiate(Magnet, new Vector3(thisTransform.position.x + 15, randY, thisTransform.position.z), Quaternion.identity);
			Vector3 magAngles = mag.transform.eulerAngles;
			magAngles.z = 90;
			mag.transform.eulerAngles = magAngles;
			// The magnet loses both Destroyer and RendomMovementUPdown before itemMoment1 is
			// added.
			Destroy(mag.gameObject.GetComponent(typeof(Destroyer)));
			Destroy(mag.gameObject.GetComponent(typeof(RendomMovementUPdown)));
			mag.gameObject.AddComponent(typeof(itemMoment1));
		}
	}

	public virtual void Tofire()
	{
		int randY = Random.Range(-8, 8);
		// lastShot is updated first, so the gift timer restarts from this call.
		lastShot = GameController.timePluse;
		// Range(1,7) returns 1 to 6, and each value picks one of G1 to G6.
		int giftSkins = Random.Range(1, 7);
		Transform giftskin = null;
		if (giftSkins == 1)
		{
			giftskin = G1;
		}
		else
		{
			if (giftSkins == 2)
			{
				giftskin = G2;
			}
			else
			{
				if (giftSkins == 3)
				{
					giftskin = G3;
				}
				else
				{
					if (giftSkins == 4)
					{
						giftskin = G4;
					}
					else
					{
						if (giftSkins == 5)
						{
							giftskin = G5;
						}
						else
						{
							if (giftSkins == 6)
							{
								giftskin = G6;
							}
							else
							{
								giftskin = Gift1;
							}
						}
					}
				}
			}
		}
		Transform gift = (Transform)Instantiate(giftskin, new Vector3(thisTransform.position.x + 10, randY, thisTransform.position.z), Quaternion.identity);
		gift.transform.gameObject.AddComponent(typeof(DestroyerDive));
		// Only the gift's direct children are rotated by 90 on z. The root keeps its identity
		// rotation.
		foreach (Transform child in gift.gameObject.transform)
		{
			Vector3 childAngles = child.transform.eulerAngles;
			childAngles.z = 90;
			child.transform.eulerAngles = childAngles;
		}
	}
}
