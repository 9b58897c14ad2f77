/*
 * Restarts a game mode from scratch. Each method resets score, gifts, lives, play time and level,
 * sets SantaMode to 1, 2 or 3, and loads scene 4 toward SantaRun, TouchFly or SantaDive. While
 * countPlayTime is below 3, it also sets countPlayTime to 1 and countState to 2, 5 or 7, the same
 * after-story indices cmdSkip uses.
 */
using System;
using UnityEngine;

[Serializable]
public class ReloadLavel : MonoBehaviour
{
public virtual void Reload()
{
	if(controllerVar.countPlayTime < 3)
	{
		controllerVar.countState = 2;
		controllerVar.countPlayTime = 1;
		}
    GameController.score=0;
	GameController.giftCount=0;
	GameController.SantaMode = 1;
	GameController.lives =1;
	AllGameController.timeForPlay = 100;
	GameController.LevelSanta = 1;
	Loading.sceneName = "SantaRun";
	Application.LoadLevel(4);
	}

public virtual void RelaodFly()
{
	if(controllerVar.countPlayTime < 3)
	{
		controllerVar.countState = 5;
		controllerVar.countPlayTime = 1;
		}
    GameController.score=0;
	GameController.giftCount=0;
	GameController.SantaMode = 2;
	GameController.lives =1;
	AllGameController.timeForPlay = 100;
	GameController.LevelSanta = 1;
	Loading.sceneName = "TouchFly";
	Application.LoadLevel(4);
	}

public virtual void ReloadDive()
{
	if(controllerVar.countPlayTime < 3)
	{
		controllerVar.countState = 7;
		controllerVar.countPlayTime = 1;
		}
    GameController.score=0;
	GameController.giftCount=0;
	GameController.SantaMode = 3;
	GameController.lives =1;
	AllGameController.timeForPlay = 100;
	GameController.LevelSanta = 1;
	Loading.sceneName = "SantaDive";
	Application.LoadLevel(4);
	}
}
