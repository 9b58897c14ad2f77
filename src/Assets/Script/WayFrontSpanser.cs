/*
 * Extends the road from trigger exits. A "frontWay" collider leaving creates a wayFrony piece 31
 * units ahead in x, and a "WayBehind1" collider creates a wayBehind piece 60 units ahead.
 */
using System;
using UnityEngine;

[System.Serializable]
public class WayFrontSpanser
	: MonoBehaviour
{
	public Transform wayFrony;
	
	public Transform wayBehind;
	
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
		// Each spawned piece takes this object's y and z, and it gets a DestroyWay component added
		// when it is created.
		Transform w = Instantiate(wayFrony, new Vector3(thisTransform.position.x + 31 ,transform.position.y ,transform.position.z), Quaternion.identity) as Transform;
		w.gameObject.AddComponent(typeof(DestroyWay));
	}
	
	public virtual void  createwayBehind()
	{
		Transform w = Instantiate(wayBehind, new Vector3(thisTransform.position.x + 60  ,transform.position.y ,transform.position.z), Quaternion.identity) as Transform;
		w.gameObject.AddComponent(typeof(DestroyWay));
	}
	
	public virtual void  OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "frontWay") {
		}
	}
	
	public virtual void  OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "frontWay")
			createWayFront();
		if (other.gameObject.tag == "WayBehind1")
			createwayBehind();
	}
}
