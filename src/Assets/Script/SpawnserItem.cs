/*
 * Spawns pickups ahead of the spawner as game time, GameController.timePluse, advances. Update
 * rolls spawn intervals from GameController.LevelSanta, then compares each interval plus the time
 * of the last spawn with the current time. When a gift group is due, RanddomItem picks one of
 * seven layouts. Each layout creates an ItemGiftSanata1 container at the spawner's x, then lays
 * gifts out 3 units apart in x under it. returnTypeGift picks the prefab for each gift. Heat and
 * magnet pickups are single objects placed at a random height between minPos and maxPos.
 */
using System;
using UnityEngine;

[System.Serializable]
public class SpawnserItem
	: MonoBehaviour
{
	private Transform thisTransform;
	
	public Transform GiftBlue;
	
	public Transform GiftGreen;
	
	public Transform Giftwith;
	
	public Transform GiftRed;
	
	public Transform Heat;
	
	public float timeHeat;
	
	public int timeGift;
	
	public Transform Magnet;
	
	public float timeMagnet;
	
	public float minPos;
	
	public float maxPos;
	
	public Transform ItemGiftSanata1;
	
	public float timeGiftLastShoot;
	
	public float timeHeatLastShoot;
	
	public float timeMagnetLastShoot;

	private bool isTimeSet;

	public virtual void  Start()
	{
		thisTransform = transform;
		// The (int) cast truncates, so timeGift starts at 7.
		timeGift = (int)7.945888f;
		timeHeat = 34.03286f;
		timeMagnet = 35.65273f;
		timeGiftLastShoot = 0;
		timeHeatLastShoot = 2.639999f;
		timeMagnetLastShoot = 4.295552f;
	}
	
	public virtual void  Update()
	{
		float tGift = 7.945888f;
		float tHeat = 6.945888f;
		float tMagnet = 5.945888f;
		float tAnimal = 3.945888f;
		
		// Spawning stops once timePluse is more than timeTheEnd - 15, and it also stops while the
		// game is paused, lost or won.
		if (GameController.timePluse <= GameController.timeTheEnd - 15  && GameController.IsPause == false 
			&& GameController.IsGameOver == false && GameController.IsGameSucsec == false) {
			
		// Intervals are rolled once and kept until a heat or magnet spawn clears isTimeSet, so
		// each such spawn rerolls all three intervals on the next frame.
		if (isTimeSet == false) {
		isTimeSet = true;
		if(GameController.LevelSanta == 1){
				timeGift = (int)tGift;
				// With int arguments Random.Range leaves out the upper bound, so this gives a
				// whole number from 25 to 34.
				timeHeat = UnityEngine.Random.Range(25,35);
				timeMagnet = UnityEngine.Random.Range(25,35);
		}	
		
		if(GameController.LevelSanta == 2){
				timeGift = (int)tGift;
				timeHeat = UnityEngine.Random.Range(20,25);
				timeMagnet = UnityEngine.Random.Range(20,25);
		}
		
		if(GameController.LevelSanta == 3){
				timeGift = (int)tGift;
				timeHeat = UnityEngine.Random.Range(15,20);
				timeMagnet = UnityEngine.Random.Range(15,20);
		}
		
		if(GameController.LevelSanta == 4){
				// Level 4 and above use shorter gift intervals: tHeat truncates to 6, tMagnet to 5
				// and tAnimal to 3, against 7 for levels 1 to 3.
				timeGift = (int)tHeat;
				timeHeat = UnityEngine.Random.Range(10,20);
				timeMagnet = UnityEngine.Random.Range(10,20);
		}
		
		if(GameController.LevelSanta == 5){
				timeGift = (int)tHeat;
				timeHeat = UnityEngine.Random.Range(10,17);
				timeMagnet = UnityEngine.Random.Range(10,17);
		}
		
		if(GameController.LevelSanta == 6){
				timeGift = (int)tHeat;
				timeHeat = UnityEngine.Random.Range(10,15);
				timeMagnet = UnityEngine.Random.Range(10,15);
		}

		if(GameController.LevelSanta == 7){
				timeGift = (int)tMagnet;
				timeHeat = UnityEngine.Random.Range(7,13);
				timeMagnet = UnityEngine.Random.Range(7,13);
		}

		if(GameController.LevelSanta == 8){
				timeGift = (int)tMagnet;
				timeHeat = UnityEngine.Random.Range(7,10);
				timeMagnet = UnityEngine.Random.Range(7,10);
		}

		if(GameController.LevelSanta == 9){
				timeGift = (int)tMagnet;
				timeHeat = UnityEngine.Random.Range(5,15);
				timeMagnet = UnityEngine.Random.Range(5,15);
		}

		// Any level above 9 takes this last set, so no level beyond 10 needs its own branch.
		if(GameController.LevelSanta >= 10){
				timeGift = (int)tAnimal; 
				timeHeat = UnityEngine.Random.Range(5,10);
				timeMagnet = UnityEngine.Random.Range(5,10);
		}
		}
		
		// For example, with timeGift 7 and the last gift at 20, the next group appears on the
		// first frame where timePluse is above 27.
		if ((timeGift + timeGiftLastShoot) < GameController.timePluse) {
              		RanddomItem();
              		timeGiftLastShoot = GameController.timePluse;
		}
		
		if ((timeHeat + timeHeatLastShoot) < GameController.timePluse) {
                    	createHeat();
                    	timeHeatLastShoot = GameController.timePluse;
                    	isTimeSet = false;
		}
		
		// No magnet is spawned while GameController.UseMag is true, and its last-spawn time is not
		// updated then either.
		if ((timeMagnet + timeMagnetLastShoot) < GameController.timePluse && GameController.UseMag == false) {
                        createMagnet();
                        timeMagnetLastShoot = GameController.timePluse;
                        isTimeSet = false;
		}
		}
	}
	
	public virtual void  createHeat()
	{
		  float posy = UnityEngine.Random.Range(minPos,maxPos);
	    	  float posx = thisTransform.position.x;
		Instantiate(Heat, new Vector3(posx, posy, thisTransform.position.z), Quaternion.identity);	
	}
	
	public virtual void  createMagnet()
	{
		  float posy = UnityEngine.Random.Range(minPos,maxPos);
	    	  float posx = thisTransform.position.x;
		 Instantiate(Magnet, new Vector3(posx, posy, thisTransform.position.z), Quaternion.identity);	
	}
	
	public virtual void  createStyle1()
	{
		float posy = UnityEngine.Random.Range(minPos,maxPos);
	    	float posx = thisTransform.position.x;
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,posy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		// A flat row of 10 gifts at the container's height, spanning 27 units in x.
		for(int i=1; i <= 10; i++){
			Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,w.transform.position.y , thisTransform.position.z), Quaternion.identity) as Transform;
			posx +=3;
			aGift.transform.parent = w;
		}
	}
	
	public virtual void  createStyle2()
	{
	    	// Style 2 starts at minPos and climbs 0.25 per gift, so the tenth gift sits at minPos
	    	// + 2.25.
	    	float posy = minPos;
	    	float posx = thisTransform.position.x;
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,posy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		for(int i=1; i <= 10; i++){
			Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,posy , thisTransform.position.z), Quaternion.identity) as Transform;
			posy +=0.25f;
			posx +=3;
			aGift.transform.parent = w;
		}
	}
	
	public virtual void  createStyle3()
	{
		float PosMy =  UnityEngine.Random.Range(minPos,maxPos - 2);
		float posx = thisTransform.position.x;
		
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,PosMy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		// The 11 gifts form an arch: heights rise 0.25 per gift up to the sixth at start + 1.25,
		// then fall back to the start height on the eleventh. Starting below maxPos - 2 leaves
		// room for the rise.
		for(int i=1; i <= 11; i++){
			Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,PosMy , thisTransform.position.z), Quaternion.identity) as Transform;
			
			if(i <= 5)
				PosMy +=0.25f;
			else
				PosMy -=0.25f;
				
			posx +=3;
			aGift.transform.parent = w;
		}
	}
	
	public virtual void  createStyle4()
	{
		// Style 4 is the mirror of style 2, stepping down 0.25 per gift from maxPos to maxPos -
		// 2.25.
		float PosMy = maxPos;
		float posx = thisTransform.position.x;
		
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,PosMy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		for(int i=1; i <= 10; i++){
			Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,PosMy , thisTransform.position.z), Quaternion.identity) as Transform;
			
			PosMy -=0.25f;
			posx +=3;
			aGift.transform.parent = w;
		}
	}

	public virtual void  createStyle5()
	{
		float PosMy =  UnityEngine.Random.Range(minPos,maxPos - 1);
		float posx = thisTransform.position.x;
		
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,PosMy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		float a = 1;
		for(int i=1; i <= 11; i++){
			Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,PosMy , thisTransform.position.z), Quaternion.identity) as Transform;
			
			// The sign of a flips every third gift before it is subtracted, so gifts 1 to 3 sit at
			// the start height, 4 to 6 one unit higher, 7 to 9 back at the start height and 10 to
			// 11 one unit higher again.
			if(i%3 == 0){
				a = -a;
				PosMy -=a;
			}
				
			posx +=3;
			aGift.transform.parent = w;
		}
	}

	public virtual void  createStyle6()
	{
		float PosMy = UnityEngine.Random.Range(minPos + 2 ,maxPos);
		
		float posx = thisTransform.position.x;
		float j = thisTransform.position.x;
		
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,PosMy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		// Twelve slots make three rows of four. At every fourth slot x goes back to the start and
		// y drops by 2. Slots 6 and 7 are skipped, so the middle row has gifts only at its two
		// ends.
		for(int i=1; i <= 12; i++){
			if(i <= 5 || i > 7){
				Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,PosMy , thisTransform.position.z), Quaternion.identity) as Transform;
			aGift.transform.parent = w;
			}
			
			posx +=3;
			
			if(i%4 == 0){
				PosMy -=2;
				posx = j;
			}	
		}
	}

	public virtual void  createStyle7()
	{
		float PosMy =  UnityEngine.Random.Range(minPos + 1,maxPos - 1);
		float posx = thisTransform.position.x;
		
		Transform w = Instantiate(ItemGiftSanata1, new Vector3(posx ,PosMy, thisTransform.position.z), Quaternion.identity) as Transform;		
		w.gameObject.AddComponent(typeof(Destroyer));
		
		float a = 1;
		// Each gift is placed before y changes, so heights run start, +1, +2, +1, 0, -1, 0, +1,
		// +2, +1, 0, -1. A start between minPos + 1 and maxPos - 1 keeps this span of one unit
		// below to two units above.
		for(int i=1; i <= 12; i++){
			Transform aGift = Instantiate(returnTypeGift(), new Vector3(posx ,PosMy , thisTransform.position.z), Quaternion.identity) as Transform;
			aGift.transform.parent = w;
			
			if(i%3 == 0)
				a = -a;
				
			PosMy +=a;
			posx +=3;
		}
	}
	
	public virtual void  RanddomItem()
	{
		// The int overload gives 1 to 7, and 7 falls through to style 7, so each layout has a 1 in
		// 7 chance.
		int type = UnityEngine.Random.Range(1,8);
		if(type == 1)
			createStyle1();
		else if(type == 2)
			createStyle2();
		else if(type == 3)
			createStyle3();
		else if(type == 4)
			createStyle4();
		else if(type == 5)
			createStyle5();
		else if(type == 6)
			createStyle6();
		else
			createStyle7();
	}
	
	public virtual Transform returnTypeGift()
	{
		GameObject Gift = null;
		// Ram is 1 to 6. GiftRed is returned for both 4 and 5, and Giftwith for both 3 and 6, so
		// each of them is picked twice as often as GiftBlue or GiftGreen.
		int Ram = UnityEngine.Random.Range(1,7);
		if(Ram == 1)
			Gift = GiftBlue.gameObject;
		else if(Ram == 2)
			Gift = GiftGreen.gameObject;
		else if(Ram == 3)
			Gift = Giftwith.gameObject;
		else if (Ram == 4)
			Gift = GiftRed.gameObject;
		else if (Ram == 5)
			Gift = GiftRed.gameObject;
		else
			Gift = Giftwith.gameObject;
		
		return Gift.transform;
	}
}
