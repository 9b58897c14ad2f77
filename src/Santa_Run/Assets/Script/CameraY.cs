/*
 * Makes the camera trail a target along x only: each frame SmoothDamp eases the camera's x toward
 * the target's x plus 8, leaving y and z unchanged.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraY : MonoBehaviour
{

	private Transform thisTransform;
	/// <summary>
	/// Only Vel.x is used; it holds the SmoothDamp velocity from one frame to the next.
	/// </summary>
	public Vector2 Vel;
	public float smoothY =0.3f;		
    public Transform Taget;	
	// Use this for initialization
	public virtual void  Start ()
	{
		
		thisTransform = transform;
		
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		float newx = Mathf.SmoothDamp (thisTransform.position.x, Taget.position.x + 8, ref Vel.x, smoothY);

		thisTransform.position = new Vector3 (newx, thisTransform.position.y, thisTransform.position.z);
	}
}
