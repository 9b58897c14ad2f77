/*
 * Pauses the game when Escape, Home or Menu is pressed or OnApplicationPause is called: it brings
 * in the assigned panel, then paush sets static pause flags, lowers the controller's music volume
 * and stops time.
 */
using UnityEngine;

public class paushandpopup : MonoBehaviour {
public GameObject gameController ;
 	public UIPanel mPanel ;
	Transform GameMenu  ;
	Transform Plfly ;
	public void  Update (){
		if(Input.GetKeyDown(KeyCode.Escape) || 
		   Input.GetKeyDown(KeyCode.Home)   || 
		   Input.GetKeyDown(KeyCode.Menu)){

		mPanel.BringIn();
		paush ();
		
		 }

	
	}
	
	public void OnApplicationPause (){
 		Debug.Log ("On Pause") ;
		mPanel.BringIn();
		paush ();
	}
 	public void paush (){
	// In SantaMode 1 the menu is found by name and scaled to 2.5 on each axis.
	if (GameController.SantaMode == 1){	
		GameMenu = GameObject.Find("MenuPanel").transform;
		Vector3 storeM = GameMenu.localScale;
 		storeM.x = 2.5f ;
		GameMenu.localScale = storeM;
		storeM = GameMenu.localScale;
 		storeM.y = 2.5f ;
		GameMenu.localScale = storeM;
		storeM = GameMenu.localScale;
 		storeM.z = 2.5f ;
		GameMenu.localScale = storeM;

 		}
 	if (GameController.SantaMode == 2){
		Plfly = GameObject.Find("Player").transform ;
		// Making the player kinematic stops physics from moving it while paused.
		Plfly.transform.rigidbody.isKinematic = true ;
 		}

		GameController.IsPause = true ;
 		((AudioSource) gameController.GetComponent(typeof(AudioSource)) ).volume = 0.2f ;

	GameController.countPoint = false ;
	PlayerTouchFly_Controller.touchPlay = false ;
	// A timeScale of 0 halts all deltaTime-based motion.
	Time.timeScale = 0 ;
		
	}
	
}
