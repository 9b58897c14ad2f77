/*
 * Extends the road: when a collider tagged "WayBehine" leaves this trigger, a wayFrony copy is
 * created 60 units further along x.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WayBehine
	: MonoBehaviour
{
	public Transform wayFrony;
	
	private Transform thisTransform;

	// Use this for initialization
	public virtual void  Start()
	{
		thisTransform = transform;
	}
	
	// Update is called once per frame
	public virtual void  Update()
	{
	}
	
	public virtual void  createWayFront()
	{
		// The new piece takes this object's y and z, and it gets a DestroyWay component added at
		// runtime.
		Transform w = Instantiate(wayFrony, new Vector3(thisTransform.position.x + 60  ,transform.position.y ,transform.position.z), Quaternion.identity) as Transform;
		
		w.gameObject.AddComponent(typeof(DestroyWay));
	}
	
	public virtual void  OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "WayBehine") {
		}
	}
	
	public virtual void  OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "WayBehine")
			createWayFront();
	}
}
