/*
 * Shows story pictures indexed by the shared countState and leads into the current mode's game
 * scene. Awake counts a play and sets a portrait layout for mode 3, landscape otherwise. Each tap
 * advances the picture. At a mode's last picture (1 for mode 1, 4 for mode 2, 7 or more for mode
 * 3), goScene sets isGo, and the next tap loads the game through scene 4.
 */
using System;
using UnityEngine;

[Serializable]
public class santaStory : MonoBehaviour
{
public exSprite storyObj;
public Texture2D[] storyTextures;
private bool isGo;

public GameObject skipObj1;
public GameObject skipObj2;

public virtual void Awake()
{
	controllerVar.countPlayTime += 1;

	// countState must be a valid index into storyTextures, both here and in cmdTouchNext.
	storyObj.renderer.material.mainTexture = storyTextures[controllerVar.countState] ;
	if(GameController.SantaMode==3)
	{
		// Mode 3 rotates the picture 90 degrees about z, stretches it for portrait, shows skipObj2
		// and hides skipObj1.
		Vector3 angles = storyObj.transform.eulerAngles;
		angles.z = 90;
		storyObj.transform.eulerAngles = angles;
		Vector3 scale = storyObj.transform.localScale;
		scale.x = 0.0108f;
		storyObj.transform.localScale = scale;
		scale = storyObj.transform.localScale;
		scale.y = 0.034f;
		storyObj.transform.localScale = scale;
		skipObj2.active = true;
		skipObj2.transform.GetChild(0).active = true;
		skipObj1.active = false;
		skipObj1.transform.GetChild(0).active = false;
	}
	else
	{
		Quaternion rotation = storyObj.transform.localRotation;
		rotation.z = 0;
		storyObj.transform.localRotation = rotation;
		Vector3 scale = storyObj.transform.localScale;
		scale.x = 0.0195f;
		storyObj.transform.localScale = scale;
		scale = storyObj.transform.localScale;
	    scale.y = 0.0195f;
		storyObj.transform.localScale = scale;
		skipObj1.active = true;
		skipObj1.transform.GetChild(0).active = true;
		skipObj2.active = false;
		skipObj2.transform.GetChild(0).active = false;
	}

}

public virtual void cmdTouchNext()
{
// The tap after isGo is set loads the scene instead of advancing. gogoScene also moves countState
// past the story, for example from 1 to 2 in mode 1.
if(isGo)
{gogoScene();isGo =false;}
else
{	controllerVar.countState += 1;
	storyObj.renderer.material.mainTexture = storyTextures[controllerVar.countState]  ;
	Debug.Log(controllerVar.countState);
	goScene();
	}
	}
public virtual void cmdSkip()
{
	// Skip jumps countState straight to the mode's after-story index (2, 5 or 7) and loads its
	// scene.
	if(GameController.SantaMode ==1)
	{controllerVar.countState = 2;
	Loading.sceneName = "SantaRun";
		Application.LoadLevel(4);}
	if(GameController.SantaMode ==2)
	{controllerVar.countState = 5;
	Loading.sceneName = "TouchFly" ;
		Application.LoadLevel(4);}
	if(GameController.SantaMode ==3)
	{controllerVar.countState = 7;
	Loading.sceneName = "SantaDive";
		Application.LoadLevel(4);}
	}
public virtual void gogoScene()
{
		if (GameController.SantaMode ==1&& controllerVar.countState == 1)
		{
			controllerVar.countState += 1;
			Loading.sceneName = "SantaRun";
			Application.LoadLevel (4);
			}
	 	if (GameController.SantaMode ==2 && controllerVar.countState == 4)
	 	{
			controllerVar.countState += 1;
			Loading.sceneName = "TouchFly";
			Application.LoadLevel (4);
		}
	 	if (GameController.SantaMode ==3 && controllerVar.countState >= 7)
	 	{
			controllerVar.countState += 1;
			Loading.sceneName = "SantaDive";
			Application.LoadLevel (4);
		}
}
public virtual void goScene()
{
		if (GameController.SantaMode ==1&& controllerVar.countState == 1) isGo = true;
	 	if (GameController.SantaMode ==2 && controllerVar.countState == 4)
				isGo = true;
		if (GameController.SantaMode ==3 && controllerVar.countState >= 7)
				isGo = true;
	}
}
