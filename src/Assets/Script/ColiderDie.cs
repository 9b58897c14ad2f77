/*
 * Trigger volume that punishes player contact. While the player is not jumping and neither
 * ColliderPlayerDown.isStay nor ColliderDown.isDown is set, a player-tagged collider touching it
 * makes Santa's collider a trigger. It also pushes Santa's rigidbody downward and sets
 * PlayerRun.oneClick to 2. Entry does this once, and staying keeps applying the downward push.
 */
using System;
using UnityEngine;

[Serializable]
public class ColiderDie : MonoBehaviour
{
	private Transform thisTransform;

	public Transform PlayerSanta;

	public virtual void Start()
	{
		thisTransform = transform;
	}

	public virtual void Update()
	{
	}

	/// <summary>
	/// Three tags are checked on their own. For "Player1" the entering object's own collider
	/// becomes a trigger. For "PlayerCol" and "Player" the parent's collider does, so those objects
	/// must have a parent with a collider.
	/// </summary>
	public virtual void OnTriggerEnter(Collider Col)
	{
		if ((Col.gameObject.tag == "Player1" && !ColliderPlayerDown.isStay) && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerSanta.collider.isTrigger = true;
			PlayerSanta.rigidbody.AddForce(0, -60, 0);
			PlayerRun.oneClick = 2;
			Col.gameObject.transform.collider.isTrigger = true;
		}
		if ((Col.gameObject.tag == "PlayerCol" && !ColliderPlayerDown.isStay) && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerSanta.collider.isTrigger = true;
			PlayerSanta.rigidbody.AddForce(0, -60, 0);
			PlayerRun.oneClick = 2;
			Col.gameObject.transform.parent.collider.isTrigger = true;
		}
		if ((Col.gameObject.tag == "Player" && !ColliderPlayerDown.isStay) && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerSanta.collider.isTrigger = true;
			PlayerSanta.rigidbody.AddForce(0, -60, 0);
			PlayerRun.oneClick = 2;
			Col.gameObject.transform.parent.collider.isTrigger = true;
		}
	}

	/// <summary>
	/// Keeps pushing down on each physics step spent inside. "Player1" gets -80 here, and the other
	/// two tags get -60.
	/// </summary>
	public virtual void OnTriggerStay(Collider Col)
	{
		if ((Col.gameObject.tag == "Player1" && !ColliderPlayerDown.isStay) && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerRun.oneClick = 2;
			PlayerSanta.rigidbody.AddForce(0, -80, 0);
		}
		if ((Col.gameObject.tag == "PlayerCol" && !ColliderPlayerDown.isStay) && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerRun.oneClick = 2;
			PlayerSanta.rigidbody.AddForce(0, -60, 0);
		}
		if ((Col.gameObject.tag == "Player" && !ColliderPlayerDown.isStay) && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerRun.oneClick = 2;
			PlayerSanta.rigidbody.AddForce(0, -60, 0);
		}
	}

	public virtual void OnTriggerExit(Collider Col)
	{
	}
}
