/*
 * Each frame it tilts the object to -30 on z while Fire1 is held and touch is enabled, and to -1
 * otherwise, keeping y at 180.
 */
using System;
using UnityEngine;

[Serializable]
public class RotatingEnginePlayer : MonoBehaviour
{
	private int Speedtime;
	// Update is called once per frame
	public virtual void  Update ()
	{
		Speedtime = (int) (10*Time.time);
		
		
		if (Input.GetButton("Fire1") && PlayerTouchFly_Controller.touchPlay)
			transform.eulerAngles = new Vector3(0,180,-30);
		else
			transform.eulerAngles = new Vector3(0,180,-1);
		
	}
}
