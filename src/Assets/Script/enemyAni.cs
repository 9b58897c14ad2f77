/*
 * Reacts to an enemy's trigger contacts by the collider's tag and the static GameController state.
 * A PlayerCol hit kills the enemy, a ShakeDe hit plays the camera's shake event, and a Player hit
 * either costs a life or, while the bell is active, destroys the enemy; Player hits add 100 to the
 * score. When lives run out it flashes a red warning, flags game over and calls paush.
 */
using UnityEngine;
using System.Collections;

public class enemyAni : MonoBehaviour {
public GameObject RedWarm ;
public GameObject target ;
	public string 	eventName 			= 	"shak" ;
 	public GameObject Players ;
	public GameObject Pause ;
	public GameObject GameOVerMenu ;
	public AudioSource 		audioTrick 			;
 	public AudioClip 		santawinsound 			;
	public AudioClip 		santaLossHeart 			;
	public AudioClip 		SoundDie 			;
	
	/// <summary>
	/// Finds GameOverPanel, Pause, Camera and Player by exact name, so they must be in the scene
	/// when this enemy starts.
	/// </summary>
	public void  Start (){
 		GameOVerMenu = GameObject.Find("GameOverPanel") ;
 		Pause = GameObject.Find("Pause") ;
		target 			= 	GameObject.Find("Camera");
 		Players = GameObject.Find("Player");
		audioTrick 			= (AudioSource) gameObject.AddComponent(typeof(AudioSource));
	}
	 
	public void  Update (){
	}
	
	/// <summary>
	/// Returning IEnumerator lets Unity run this as a coroutine, so the wait in the last-life
	/// branch delays only this enemy's die animation.
	/// </summary>
	public IEnumerator OnTriggerEnter ( Collider col  ){

	    float delayTODie = 0.1f;

	    float timeDestroy = 3;
 		if(col.gameObject.tag == "PlayerCol"){
 		if (GameController.SantaMode == 2){
 		
		animation.CrossFade("enemydie");

		// Pushes the player upward at 5 units per second on contact.
		Players.rigidbody.velocity = new Vector3(0 ,5,0) ;
		transform.Rotate(Random.Range(50, 120) , Random.Range(-40, 40) ,0 , Space.World);
	    }
 		if (GameController.SantaMode == 1){
 		
		// SantaMode 1 picks a reaction by object name: the bear loses its tag and collider, the
		// snowman plays Hit, and any other enemy is released to physics, pushed down, moved to z
		// -3 and tilted at random.
		if(transform.gameObject.name == "Bear@Sleep" ){
		transform.gameObject.tag = "Untagged";
 		Destroy (transform.gameObject.collider);
		}else if(transform.gameObject.name == "SnowMan@Hit"){
 		Destroy (transform.collider);
		transform.animation.Play("Hit");
		}else{
 		transform.rigidbody.isKinematic = false ;
		transform.rigidbody.AddForce (0,-30 ,0);
 		var v = transform.position;
		v.z = -3 ;
		transform.position = v ;
		transform.Rotate(Random.Range(50, 120) , Random.Range(-40, 40) ,0 , Space.World);
		}
	    }	
	    if(AllGameController.muteOn == false){
	    
		audioTrick.PlayOneShot(SoundDie) ;
		audioTrick.PlayOneShot(santawinsound) ;
	    }
	    Destroy (gameObject , timeDestroy);

	   }
	   
 		if(col.gameObject.tag == "ShakeDe"){
		iTweenEvent.GetEvent(target, eventName). Play() ;
	   }	
 		// These checks are separate ifs run in order, so the decrement here is seen below: with
 		// lives at 2 this leaves 1 and the next block runs; with lives at 1 it leaves 0 and the
 		// game-over block runs.
 		if(col.gameObject.tag == "Player" && GameController.BellActive == false){
		GameController.score += 100 ;
		GameController.lives -- ;
		if(AllGameController.muteOn == false){
		audioTrick.PlayOneShot(santaLossHeart) ;
		}
	   }
 		if(col.gameObject.tag == "Player" && GameController.BellActive){
		 	    
		if (GameController.SantaMode == 3){
		timeDestroy = delayTODie;
		}else{
		timeDestroy = 3 ;
		animation.CrossFade("enemydie");
		}
		Destroy (gameObject , timeDestroy);
		GameController.score += 100 ;
	   }
		if(col.gameObject.tag == "Player" && GameController.lives ==1 && GameController.BellActive == false){
 		((BoxCollider)	GetComponent(typeof(BoxCollider))).enabled = false ;
		
 		GameObject instanRed =  (GameObject)Instantiate (RedWarm);
		Destroy (instanRed ,0.3f);

 		if (GameController.SantaMode == 2){
		Players.rigidbody.velocity = new Vector3(0 ,-5,0) ;
		yield return new WaitForSeconds(0.1f);
		animation.CrossFade("enemydie");

	     }
		Destroy (gameObject , 3);
		GameController.score += 100 ;
	   }
		if(col.gameObject.tag == "Player" && GameController.lives ==0 && GameController.BellActive == false){

 		GameObject instanRed =  (GameObject)Instantiate (RedWarm);
		Destroy (instanRed ,0.3f);

		if (GameController.SantaMode == 2)
		col.gameObject.transform.rigidbody.isKinematic = true ;
		GameController.IsGameOver = true ;
		paush ();
	   }
	}

	
	/// <summary>
	/// Shows the game-over panel, reset to unit scale in SantaMode 1, then sets flags that end the
	/// round and stop touch input.
	/// </summary>
	public void paush (){

	if (GameController.SantaMode == 1){
		Vector3 storeM = GameOVerMenu.transform.localScale;
 		storeM.x = 1 ;
		GameOVerMenu.transform.localScale = storeM;
		storeM = GameOVerMenu.transform.localScale;
 		storeM.y = 1 ;
		GameOVerMenu.transform.localScale = storeM;
		storeM = GameOVerMenu.transform.localScale;
 		storeM.z = 1 ;
		GameOVerMenu.transform.localScale = storeM;

 		}

		((UIPanelBase) GameOVerMenu.GetComponent(typeof(UIPanel)) ). BringIn();
	GameController.TimeTheEnd = true ;
	PlayerTouchFly_Controller.touchPlay = false ;
	Pause.active = false ;

	}
	
}
