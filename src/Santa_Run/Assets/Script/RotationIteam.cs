using System;
using UnityEngine;

[Serializable]
public class RotationIteam : MonoBehaviour
{
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		// Spins about y at the shared speed, scaled by deltaTime so it is frame-rate independent.
		transform.Rotate (0, GameController.GlobleGiftRotationSpeed * Time.deltaTime, 0);
	}
}
