/*
 * Keeps this trigger's x locked to tagPos and caps its y at 6. Once a player-tagged object enters,
 * the shared isDown flag makes each unpaused, non-jumping Update push tagPos down, until other
 * code such as ColliderPlayerDown clears isDown.
 */
using UnityEngine;

[System.Serializable]
public class ColliderDown : MonoBehaviour
{
	public Transform tagPos;
	[System.NonSerialized]
	public static bool isDown;
	private Transform thisTransform;
	
	static ColliderDown ()
	{
		isDown = false;
	}
	
	public virtual void Start()
	{
		isDown = false;
		thisTransform = transform;
	}
	
	public virtual void Update()
	{
		float y;
		Vector3 temp;
		temp = thisTransform.position;
		temp.x = tagPos.position.x;
		thisTransform.position = temp;
		if (isDown && !PlayerRun.isJump && !GameController.IsPause)
		{
			GoDown();
		}
		// The minimum equals the value itself, so only the upper bound acts: y 7.2 becomes 6,
		// while y 3 stays 3.
		y = Mathf.Clamp(thisTransform.position.y, thisTransform.position.y, 6);
		temp = thisTransform.position;
		temp.y = y;
		thisTransform.position = temp;
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player1" || col.gameObject.tag == "Player")
		{
			PlayerRun.isJump = false;
			tagPos.rigidbody.isKinematic = false;
			isDown = true;
		}
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
	}
	
	public virtual void GoDown()
	{
		tagPos.rigidbody.AddForce((Vector3.down) * 50);
	}
}
