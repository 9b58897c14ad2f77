/*
 * Controls the flying player. After a 5 second start delay it enables gravity and touch input.
 * Each frame it then pushes the rigidbody up while Fire1 is held, clamps the height and sets the
 * tilt. Trigger contacts with tagged objects change the shared GameController score, lives, gift
 * counters and power flags, play sounds and spawn short effects. Reaching Home or losing the last
 * life calls paush, which ends time and shows the end menu; checkState then sets up the buttons
 * once per outcome.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

[Serializable]
public class PlayerTouchFly_Controller : MonoBehaviour
{
	public int FlySpeed;
	public int points;
	public int giftcount;
	public GameObject FXParicle;
	public AudioClip StarSound;
	public AudioClip HeardSound;
	public AudioClip ScoreSound;
	public AudioClip MagSound;
	public AudioClip GiftSound;
	public AudioClip santaLoss;
	public AudioClip bellSound;
	public AudioClip bost;  
	/// <summary>
	/// Static source added in Start and used for every pickup and hit sound.
	/// </summary>
	[NonSerialized]
	public static AudioSource trickAudio;      
	/// <summary>
	/// Gates Fire1 thrust: StartCount and Resum.resume set it true, paush sets it false, and
	/// RotatingEnginePlayer reads it.
	/// </summary>
	[NonSerialized]
	public static bool touchPlay;
	public GameObject partFX;	
	public GameObject starFX;
	public GameObject HeartFX;
	public GameObject unique;
	public int musicrang;
	public AudioClip SoundtoPlay;
	public GameObject GameOVerMenu;	
	public GameObject Pause;
	public GameObject RedWarm;		
	Vector2 Vel;
	float smoothXY=1;		
	public GameObject buttonHome;
	public GameObject buttonPlayNext;
	public GameObject buttonReload;	
	public GameObject playhvenreq;
	/// <summary>
	/// Guards checkState so the end buttons and content request happen only once; Start resets it.
	/// </summary>
	[NonSerialized]
	public static bool playhaveReqisLoad1 ;
	 
	// Use this for initialization
	public virtual void  Start ()
	{

		playhaveReqisLoad1= false;
	
		buttonReload.active =false;
		buttonHome.active =false;		
		buttonPlayNext.active=false;
		
		transform.rigidbody.isKinematic=false;
		trickAudio = gameObject.AddComponent<AudioSource>();
		// Gravity and touch stay off until StartCount finishes its 5 second wait.
		StartCoroutine(StartCount());
		 
		
	}
	
	public virtual void  checkState ()
	{

		// Game over shows reload and home, while success shows only play-next; both set the flag
		// so later frames skip this.
		if (GameController.IsGameOver == true && playhaveReqisLoad1 == false) {
			
			buttonReload.active= true;
			buttonHome.active = true;			
			buttonPlayNext.active=false;
			playhaveReqisLoad1= true;
			PlayHavenManager.instance.OpenNotification();
			playhvenreq.GetComponent<PlayHavenContentRequester>().Request();
		}
		else if(GameController.IsGameSucsec == true && playhaveReqisLoad1 == false) {
			
			buttonReload.active= false;
			buttonHome.active = false;			
			buttonPlayNext.active=true;
			playhaveReqisLoad1= true;
			PlayHavenManager.instance.OpenNotification();	
			
			playhvenreq.GetComponent<PlayHavenContentRequester>().Request();
		}
	

	}
	// Update is called once per frame
	public virtual void  Update ()
	{
		if(GameController.IsGameOver == true || GameController.IsGameSucsec == true)
			checkState();
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec) {
			//fix player high
			transform.position = new Vector3 (transform.position.x, Mathf.Clamp (transform.position.y, -20, 13.5f), transform.position.z);
			if (transform.position.y >= 13)
				gameObject.rigidbody.velocity = new Vector3 (0, -10, 0);
			// Once home is reached, the body turns kinematic and goHome moves it instead of player
			// input.
			if (GameController.AriveHome == true) {
				transform.rigidbody.isKinematic = true;
				  
				StartCoroutine(goHome());
				
				
			} else {
				if(GameController.bellpower == true)
					transform.Rotate(3*Time.deltaTime,0,0);
				// Holding Fire1 adds FlySpeed of upward force each frame and tilts z to 5 degrees;
				// releasing it resets the tilt.
				if (Input.GetButton("Fire1") && touchPlay == true) {
					rigidbody.AddForce (0, FlySpeed, 0);			
					transform.eulerAngles = new Vector3 (0, 0, 5);
				} else
					transform.eulerAngles = new Vector3 (0, 0, 0);
				
				}
				
		}
	}
	Vector3 orjinPosation;
	//for Loding_Home 
	public virtual IEnumerator  goHome ()
	{
		// Update starts this coroutine every frame while AriveHome is true. So each frame adds one
		// SmoothDamp step toward Home's y plus 0.1, and each coroutine started shifts the player
		// one unit along local x after 3 seconds.
		Transform ob = GameObject.Find("Home").transform;
		transform.position = new Vector3 (transform.position.x, Mathf.SmoothDamp (transform.position.y, ob.position.y + 0.1f, ref Vel.y, smoothXY), transform.position.z);
		
		
		yield return new WaitForSeconds (3); 
		transform.Translate(1,0,0);
		
	}
	/// <summary>
	/// Runs as a coroutine so the Crash branch can wait; each tag is tested independently.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Home") {
			// Adds this level's speeds to the running totals in AllGameController before marking
			// success and showing the end menu.
			AllGameController.M_GiftMoment +=GameController.GlobleGiftMovementSpeed;				
			AllGameController.M_EnemyMoment +=GameController.GlobleEnemyMovementSpeed;					
			AllGameController.M_BGSpeed +=GameController.BGgroundSpeed;				
			AllGameController.M_GiftRatation +=GameController.GlobleGiftRotationSpeed;				
			Debug.Log("AllGameController.M_GiftMoment"+AllGameController.M_GiftMoment);
			GameController.IsGameSucsec = true;
			GameController.AriveHome = false;
			paush ();
			
		}
		if (col.gameObject.tag == "Magnent") {
			trickAudio.PlayOneShot (MagSound);
			GameController.UseMag = true;
			//for Magnent
			Destroy (col.gameObject);			
		}
		if (col.gameObject.tag == "Star") {
			trickAudio.PlayOneShot (StarSound);
			GameController.giftCount =GameController.giftCount+10;
			GameController.giftSpeed1 =GameController.giftSpeed1+10;   
			Destroy (col.gameObject);
			GameController.score = GameController.score + 200;
			
			unique = Instantiate (starFX, col.gameObject.transform.position, Quaternion.identity) as GameObject;
			Destroy (unique, 0.5f);
			
		} 
		if (col.gameObject.tag == "Heart") {
			trickAudio.PlayOneShot (HeardSound);
			// A heart sets lives to 2 rather than adding one.
			GameController.lives =2;
			Destroy (col.gameObject);
			GameController.score = GameController.score + 500;
			unique = Instantiate (HeartFX, col.gameObject.transform.position, Quaternion.identity) as GameObject;
			Destroy (unique, 0.5f);
		}
		if (col.gameObject.tag == "Bell") {			
			trickAudio.PlayOneShot (bellSound);
			trickAudio.PlayOneShot (bost);
			Destroy (col.gameObject);
			GameController.score = GameController.score + 700;
			GameController.bellpower =true;	
			
			
		}
		//For score Points
		if (col.gameObject.tag == "item") {
			GameController.giftSpeed1++;		
			Destroy (col.gameObject);	
			trickAudio.PlayOneShot (GiftSound);
			GameController.score = GameController.score + points;
			GameController.giftCount++;	
			unique = Instantiate (partFX, col.gameObject.transform.position, Quaternion.identity) as GameObject;
			Destroy (unique, 0.5f);
		}		
		if (col.gameObject.tag == "CrashUp")
			gameObject.rigidbody.velocity = new Vector3 (0, -10, 0);
		//For Crash Dive
		if (col.gameObject.tag == "Crash") {	
			// A crash bounces the player upward, hides the obstacle for 0.1 seconds, then takes a
			// life and flashes the red overlay.
			gameObject.rigidbody.velocity = new Vector3 (0, 25, 0);
			col.gameObject.active=false;	
			yield return new WaitForSeconds (0.1f);
			GameController.lives--;
			col.gameObject.active=true;	
			trickAudio.PlayOneShot (santaLoss);
			var instanRed = Instantiate (RedWarm);
			Destroy (instanRed, 0.1f);
			
			
		}
		
		// Tested after the wait above, so it sees the lowered count: for example, lives going from
		// 1 to 0 ends the game here.
		if (col.gameObject.tag == "Crash" & GameController.lives == 0) {
			var instanRed = Instantiate (RedWarm);
			Destroy (instanRed, 0.1f);			
			transform.rigidbody.isKinematic = true;	
			GameController.IsGameOver = true;
			paush ();
			
		}
		
	}
	public virtual IEnumerator  StartCount ()
	{
		
		yield return new WaitForSeconds (5); 

		rigidbody.useGravity=true;
		touchPlay= true;	
	}
	
	/// <summary>
	/// Shared end step for both success and game over. It shows the end menu at a fixed scale,
	/// disables touch and sets TimeTheEnd, which halts movement in this and other scripts. It also
	/// hides the pause button.
	/// </summary>
	public virtual void  paush ()
	{
		GameOVerMenu.transform.localScale = new Vector3 (0.9213608f, 0.9213608f, 0.9213608f);
		GameOVerMenu.GetComponent<UIPanel>().BringIn();
		touchPlay = false;

		//set value after game Over

		GameController.TimeTheEnd = true;
	
		Pause.active = false;
	}
}
