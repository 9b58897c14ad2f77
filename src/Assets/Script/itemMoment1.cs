/*
 * Adds DestroyerDive on start, then moves the object down its local y at the shared gift speed
 * until TimeTheEnd is set.
 */
using System;
using UnityEngine;

[Serializable]
public class itemMoment1 : MonoBehaviour
{
private Transform thisTransform;
public virtual void Start () {
thisTransform = transform ;
thisTransform.gameObject.AddComponent<DestroyerDive>();
}

public virtual void Update ()
{
if(!GameController.TimeTheEnd)transform.Translate(0,-GameController.GlobleGiftMovementSpeed * Time.deltaTime,0);
}
}
