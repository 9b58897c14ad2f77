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
	if (GameController.SantaMode == 1){	
		GameMenu = GameObject.Find("MenuPanel").transform;
 		float Mx = 2.5f;
		Vector3 storeM = GameMenu.localScale;
 		storeM.x = Mx ;
		GameMenu.localScale = storeM;
 		 Mx = 2.5f;
		storeM = GameMenu.localScale;
 		storeM.y = Mx ;
		GameMenu.localScale = storeM;
 		 Mx = 2.5f;
		storeM = GameMenu.localScale;
 		storeM.z = Mx ;
		GameMenu.localScale = storeM;

 		}
 	if (GameController.SantaMode == 2){
		Plfly = GameObject.Find("Player").transform ;
		Plfly.transform.rigidbody.isKinematic = true ;
 		}

		GameController.IsPause = true ;
 		((AudioSource) gameController.GetComponent(typeof(AudioSource)) ).volume = 0.2f ;

	GameController.countPoint = false ;
	PlayerTouchFly_Controller.touchPlay = false ;
	Time.timeScale = 0 ;
		
	}
	
}
