/*
 * Slides this object along local x at the global gift speed each frame, twice as fast while
 * bellpower is set.
 */
using UnityEngine;

public class iteamMovemet : MonoBehaviour {

 	public void  Update (){
		// Any end, pause, game-over or success flag stops it.
		if(GameController.TimeTheEnd == false  &&  
		   GameController.IsPause == false &&
		   GameController.IsGameOver == false &&
		   GameController.IsGameSucsec == false){
		
				if(GameController.bellpower == true){
				transform.Translate(GameController.GlobleGiftMovementSpeed * 2 * Time.deltaTime , 0  , 0);
				}else{
				transform.Translate(GameController.GlobleGiftMovementSpeed  * Time.deltaTime , 0  , 0);
			}
		}
	}
	
}
