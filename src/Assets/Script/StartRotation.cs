/*
 * Spins this object about y at the shared gift rotation speed.
 */
using UnityEngine;


[System.Serializable]
public class StartRotation : MonoBehaviour
{
	void Update(){

		transform.Rotate(0,GameController.GlobleGiftRotationSpeed* Time.deltaTime,0);

	}
}
