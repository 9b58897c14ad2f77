/*
 * Destroys its game object once its x position drops below -80, checked every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class DestroyerDive : MonoBehaviour
{
private Transform thisTransform;
public virtual void Start () {
thisTransform = transform ;
}

public virtual void Update ()
{
if(thisTransform.position.x < -80)Destroy(transform.gameObject);
}
}
