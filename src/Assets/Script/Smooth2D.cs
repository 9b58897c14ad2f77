using System;
using UnityEngine;

[System.Serializable]
public class Smooth2D
	: MonoBehaviour
{
	public float Vel;
	
	public float smoothX = 0.3f;
	
	public Transform Taget;

	// Use this for initialization
	public virtual void  Start()
	{
	}
	
	// Update is called once per frame
	public virtual void  LateUpdate()
	{
		// Camera follow stops while the game has ended, is paused or has arrived home.
		if (GameController.TimeTheEnd == false  && GameController.IsPause == false && GameController.AriveHome == false) {
			Vector3 pos = transform.position;
			// Only x tracks the target, kept 15 units ahead; y and z stay as they are.
			pos.x = Taget.position.x + 15;
			transform.position = pos;
		}
	}
}
