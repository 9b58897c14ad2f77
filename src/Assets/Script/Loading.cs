/*
 * Picks which loading sprite and font to show, based on SantaMode, LevelSanta and countPlayTime.
 * It then loads the scene named in the static sceneName asynchronously. Other scripts set
 * sceneName before loading scene 4.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Loading : MonoBehaviour
{
public exSprite loadingHor;
public exSprite loadingVer;
public exSpriteFont fontHor;
public exSpriteFont fontVer;
[NonSerialized]
public static string sceneName = String.Empty;

public virtual IEnumerator Start ()
{
	Debug.Log("Count Play Time = " + controllerVar.countPlayTime);
	Debug.Log("Santa Mode = " + GameController.SantaMode);
	if(GameController.SantaMode == 3)
	{
		// In mode 3, when countPlayTime is exactly 3, only the vertical image shows. The count
		// then becomes 4, so later mode-3 loads take the horizontal branch with its font.
		if(controllerVar.countPlayTime == 3)
		{
			controllerVar.countPlayTime += 1;
			loadingHor.renderer.enabled = false;
			loadingVer.renderer.enabled = true;
			fontHor.renderer.enabled = false;
			fontVer.renderer.enabled = false;
			}
		else
		{
			loadingHor.renderer.enabled = true;
			fontHor.renderer.enabled = true;
			loadingVer.renderer.enabled = false;
			fontVer.renderer.enabled = false;
			}
		}
	else
	{
		// Below three plays, only the horizontal image shows. From three on, mode 1 past level 1
		// shows the vertical image and font.
		if(controllerVar.countPlayTime >= 3)
		{
			if(GameController.SantaMode == 1)
			{
				if(GameController.LevelSanta == 1)
				{
					loadingHor.renderer.enabled = true;
					loadingVer.renderer.enabled = false;
					fontHor.renderer.enabled = false;
					fontVer.renderer.enabled = false;
					}
				else
				{
					loadingHor.renderer.enabled = false;
					loadingVer.renderer.enabled = true;
					fontHor.renderer.enabled = false;
					fontVer.renderer.enabled = true;
					}
				}
			else
			{
			loadingHor.renderer.enabled = true;
			loadingVer.renderer.enabled = false;
			fontHor.renderer.enabled = false;
			fontVer.renderer.enabled = false;
				}
			}
		else
		{
			loadingHor.renderer.enabled = true;
			fontHor.renderer.enabled = false;
			fontVer.renderer.enabled = false;
			loadingVer.renderer.enabled = false;
			}
		}
	AsyncOperation async = Application.LoadLevelAsync(sceneName);
	yield return async;

	}
}
