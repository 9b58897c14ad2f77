/*
 * Menu handlers: the mode buttons reset shared GameController state, set SantaMode and load a
 * scene, and resume undoes a pause.
 */
using System;
using UnityEngine;

[Serializable]
public class Resum : MonoBehaviour
{
	private GameObject gameController;
	private GameObject MenuPanel;			
	private bool isResume;
	private Transform PlFly;
	// Use this for initialization
	public virtual void  Start ()
	{
		gameController = GameObject.Find ("GameController");		
		MenuPanel = GameObject.Find ("MenuPanel");
	}
	
	public virtual void setMenuZero ()
	{
		MenuPanel.transform.localScale = new Vector3 (0, 0, 0);		
	}
	/// <summary>
	/// Clears the end-of-round flags and the time counter so the next scene starts in play.
	/// </summary>
	public virtual void setToStart ()
	{
		GameController.TimeTheEnd = false;	
		GameController.AriveHome = false;
		GameController.timePluse = 0;
	}
	
	
	/// <summary>
	/// Sets mode 2; modes 1 and 3 below follow the same pattern. Until countPlayTime reaches 3 the
	/// Story scene is named instead. Level index 4 loads either way, and only Loading.sceneName
	/// differs.
	/// </summary>
	public virtual void GoSantaFly ()
	{
		
		setToStart ();
		GameController.SantaMode = 2;
		if (controllerVar.countPlayTime >= 3) {
			Loading.sceneName = "TouchFly";
			Application.LoadLevel (4);
		} else {
			Loading.sceneName = "Story";			
			Application.LoadLevel (4);
			
		}
	}
	public virtual void GoSantaDive ()
	{
		
		setToStart ();
		GameController.SantaMode = 3;
		if (controllerVar.countPlayTime >= 3) {
			Loading.sceneName = "SantaDive";
			Application.LoadLevel (4);
		} else {
			Loading.sceneName = "Story";			
			Application.LoadLevel (4);
			
		}		
	}
	public virtual void GoSantaRun ()
	{		
		setToStart ();
		GameController.SantaMode = 1;				
		if (controllerVar.countPlayTime >= 3) {
			Loading.sceneName = "SantaRun";			
			Application.LoadLevel (4);
		} else {
			Loading.sceneName = "Story";			
			Application.LoadLevel (4);
			
		}
	}
	
	
	
	
	/// <summary>
	/// Restores the time scale and music volume, re-enables touch and dismisses the menu. In mode 2
	/// the Player body is made non-kinematic again, and in mode 1 the menu panel is also shrunk to
	/// zero scale.
	/// </summary>
	public virtual void resume ()
	{
		
		Time.timeScale = 1;

		GameController.IsPause = false;

		gameController.GetComponent<AudioSource>().volume = 1;
		GameController.countPoint= true;
		GameController.countPoint= true;
		PlayerTouchFly_Controller.touchPlay = true;
		
		MenuPanel.GetComponent<UIPanel>().Dismiss();
		if (GameController.SantaMode == 2) {
			PlFly = GameObject.Find ("Player").transform;

			PlFly.transform.rigidbody.isKinematic = false;
		}
		if (GameController.SantaMode == 1)
			setMenuZero ();
	}
}
