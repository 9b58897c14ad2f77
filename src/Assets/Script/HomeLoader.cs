/*
 * Resets shared game and story state, points Loading at "Menu", loads scene 4 and sets timeScale
 * back to 1.
 */
using System;
using UnityEngine;

[Serializable]
public class HomeLoader : MonoBehaviour
{
	public virtual void HomeLoad(){
			controllerVar.countPlayTime = 0;
			controllerVar.countState = 0;
			GameController.SantaMode = 1;
			GameController.giftCount = 0;
			GameController.score = 0;
			GameController.lives = 1;
			AllGameController.timeForPlay = 100;
			Loading.sceneName = "Menu";
			Application.LoadLevel(4);
			Time.timeScale = 1;
	}
}
