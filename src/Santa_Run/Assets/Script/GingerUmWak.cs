/*
 * Moves a dropping enemy. On start it turns the object to 90 degrees on z and attaches
 * DestroyerDive. Each frame while play runs it moves along its local negative y axis at the shared
 * enemy speed. When time has ended in mode 3, it stops the animations on the two clone hierarchies
 * it recognises by name.
 */
using System;
using UnityEngine;

[Serializable]
public class GingerUmWak : MonoBehaviour
{
	private Transform thisTransform;
	// Use this for initialization
	public virtual void  Start ()
	{
	
		thisTransform = transform;	
		thisTransform.eulerAngles = new Vector3 (thisTransform.eulerAngles.x, thisTransform.eulerAngles.y, 90);
		thisTransform.gameObject.AddComponent( typeof( DestroyerDive ) );
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		if (GameController.TimeTheEnd && GameController.SantaMode == 3) {
			if (transform.name == "GingerHaveUm(Clone)") {
				transform.GetChild (0).transform.GetChild (0).animation.Stop ();
			}
			if (transform.name == "BearHaveUm(Clone)") {
				transform.GetChild (0).animation.Stop ();
				transform.GetChild (0).transform.GetChild (0).animation.Stop ();
			}
			
			
		}
		
		
		if (GameController.IsPause == false && GameController.TimeTheEnd == false)
			thisTransform.Translate (0, -GameController.GlobleEnemyMovementSpeed * Time.deltaTime, 0);		
		
	}
}
