/*
 * Bobs an object vertically while play runs, and destroys it once x reaches -18 or less. Example:
 * yTime 2, yPos 3, at time 2 PingPong(4, 3) gives 2, so y becomes initPos.x plus 2.
 */
using System;
using UnityEngine;

[Serializable]
public class RendomMovementUPdown : MonoBehaviour
{
	public float speed;
	public float yTime;
	public float yPos;
	public Vector3 initPos; 
	
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec) {
			float newY = initPos.x + Mathf.PingPong (Time.time * yTime, yPos);			
			transform.position = new Vector3 (transform.position.x, newY, transform.position.z);		
			// Drifts along x by speed only in mode 2 before home is reached.
			if(GameController.SantaMode == 2 && GameController.AriveHome== false)
				transform.Translate(speed * Time.deltaTime,0,0);	
			if(transform.position.x <= -18)
				Destroy(gameObject);
			
		}
		
	}
}
