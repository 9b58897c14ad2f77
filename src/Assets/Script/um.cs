/*
 * Locks this object's y to that of the Santa_Skeleton object every frame; that object is found
 * once in Start.
 */
using UnityEngine;




[System.Serializable]

public class um : MonoBehaviour
{
	public Transform tagP;

	void Start  (){
		tagP = GameObject.Find("Santa_Skeleton").transform;
	}

	void  Update  (){
		float TY = tagP.position.y;

		Vector3 pos = transform.position;
		pos.y = TY;
		transform.position = pos;
	}
}
