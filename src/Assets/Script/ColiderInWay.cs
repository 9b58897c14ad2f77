/*
 * Stops the player when it touches this trigger: on entry, or while a "Player", "Player1" or
 * "PlayerCol" object stays inside, it sets PlayerRun.Movx to 0 and oneClick to 2 and pushes the
 * player's rigidbody down by 80.
 */
using UnityEngine;

[System.Serializable]
public class ColiderInWay : MonoBehaviour
{
	public Transform PlSanta;
	
	public virtual void Start()
	{
		PlSanta = GameObject.Find("Player").transform;
		// The object is kept only under a parent whose WayStatuse has IsHead set.
		if (!((WayStatuse)transform.parent.gameObject.GetComponent(typeof(WayStatuse))).IsHead)
		{
			Destroy(transform.gameObject);
		}
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerStay(Collider col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "Player1" || col.gameObject.tag == "PlayerCol")
		{
			Debug.Log("ColiderInway");
			PlayerRun.Movx = 0;
			PlayerRun.oneClick = 2;
			PlSanta.gameObject.rigidbody.AddForce(0, -80, 0);
		}
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Player" || col.gameObject.tag == "Player1" || col.gameObject.tag == "PlayerCol")
		{
			Debug.Log("ColiderInway");
			PlSanta.collider.isTrigger = true;
			PlayerRun.oneClick = 2;
			PlayerRun.Movx = 0;
			PlSanta.gameObject.rigidbody.AddForce(0, -80, 0);
		}
	}
}
