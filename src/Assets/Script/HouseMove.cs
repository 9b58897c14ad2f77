/*
 * While AriveHome is false, moves the object left at 9 units per second (-0.3 × 30).
 */
using System;
using UnityEngine;

[Serializable]
public class HouseMove : MonoBehaviour
{
private Transform thisTransform;
public virtual void Start () {
	thisTransform = transform ;
}

public virtual void Update () {
		if(!GameController.AriveHome)thisTransform.Translate(-0.3f * 30 * Time.deltaTime,0,0);
	}
}
