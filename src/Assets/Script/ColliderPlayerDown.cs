/*
 * Reacts to what the player's lower collider touches, and tracks in the static isStay whether the
 * player stands on track. A "ginger" hit lifts PSanta by 1 and strips that object's tag,
 * GingerSrow and collider. A "Bear" hit raises the ColliderDown object by 5 and starts a kinematic
 * jump. A "LastWay" or "LastWay1" hit lands the player, resets ColliderDown's height and restores
 * run speed. Leaving track while neither jumping nor going down slows the run and enables
 * coliderDie. These flags are shared with PlayerRun and ColliderDown.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ColliderPlayerDown : MonoBehaviour
{
	public Transform PSanta;
	private Transform ColDown;
	[System.NonSerialized]
	public static bool attactPlayerFirst;
	public float smothY;
	[System.NonSerialized]
	public static bool isDie;
	[System.NonSerialized]
	public static bool isStay;
	public Vector2 Vel;
	public GameObject coliderDie;
	public GameObject RedWarm;
	[System.NonSerialized]
	public static GameObject coliderDieSt;
	
	static ColliderPlayerDown ()
	{
		attactPlayerFirst = false;
		isDie = false;
		isStay = false;
	}
	
	public ColliderPlayerDown ()
	{
		smothY = 0.3f;
	}
	
	public virtual void Start()
	{
		ColDown = GameObject.Find("ColliderDown").transform;
		isStay = true;
		coliderDie.active = false;
		// Static copy so other code can reach this instance's coliderDie.
		coliderDieSt = coliderDie;
	}
	
	/// <summary>
	/// Flashes RedWarm for 0.2 s, then 3 s later sets Time.timeScale to 0, which freezes time-based
	/// play.
	/// </summary>
	public virtual IEnumerator setRedWarm()
	{
		RedWarm.active = true;
		RedWarm.transform.GetChild(0).gameObject.active = true;
		yield return new WaitForSeconds(0.2f);
		RedWarm.active = false;
		RedWarm.transform.GetChild(0).gameObject.active = false;
		yield return new WaitForSeconds(3);
		Time.timeScale = 0f;
	}
	
	public virtual void OnTriggerEnter(Collider col)
	{
		float y;
		Vector3 temp;
		if (col.gameObject.tag == "ginger")
		{
			y = PSanta.position.y + 1;
			temp = PSanta.position;
			temp.y = y;
			PSanta.position = temp;
			col.gameObject.tag = "Untagged";
			Destroy(col.gameObject.GetComponent(typeof(GingerSrow)));
			Destroy(col.gameObject.collider);
		}
		if (col.gameObject.tag == "Bear")
		{
			// Raises the height GoDoubleJump damps toward: a ColDown at y 1 moves to 6.
			y = ColDown.position.y + 5;
			temp = ColDown.position;
			temp.y = y;
			ColDown.position = temp;
			col.gameObject.tag = "Untagged";
			ColliderDown.isDown = false;
			PlayerRun.isJump = true;
			isStay = true;
			PlayerRun.oneClick = 2;
			PSanta.animation.Play("SantaJump");
			PSanta.rigidbody.isKinematic = true;
		}
		if (col.gameObject.tag == "LastWay" || col.gameObject.tag == "LastWay1")
		{
			isStay = true;
			PSanta.rigidbody.isKinematic = false;
			ColliderDown.isDown = false;
			PlayerRun.isJump = false;
			y = 1;
			temp = ColDown.position;
			temp.y = y;
			ColDown.position = temp;
			// The piece named "way43" puts ColDown at -0.5 instead of 1.
			if (col.gameObject.name == "way43")
			{
				temp = ColDown.position;
				temp.y = -0.5f;
				ColDown.position = temp;
			}
			PlayerRun.oneClick = 1;
			PlayerRun.Movx = 1.5f;
			PSanta.animation.Play("Run");
		}
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "LastWay" && other.gameObject.name != "way44" && other.gameObject.name != "ColiderInway" && !PlayerRun.isJump && !ColliderDown.isDown && (bool)other)
		{
			isStay = false;
		}
		if (other.gameObject.tag == "LastWay1" && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			isStay = false;
		}
		// Runs in the same call as the first block whenever that block has just cleared isStay,
		// since the tag, name and flag tests match.
		if (other.gameObject.tag == "LastWay" && other.gameObject.name != "way44" && other.gameObject.name != "ColiderInway" && !isStay && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			PlayerRun.Movx = 0.2f;
			coliderDie.active = true;
			PlayerRun.oneClick = 2;
			Debug.Log("exit way" + other.gameObject.name);
		}
		if (other.gameObject.tag == "LastWay1" && !isStay && !PlayerRun.isJump && !ColliderDown.isDown)
		{
			Debug.Log("exit way" + other.gameObject.name);
			PlayerRun.Movx = 0.2f;
			PlayerRun.oneClick = 2;
			coliderDie.active = true;
		}
	}
	
	public virtual IEnumerator setattactPlayerFirst()
	{
		yield return new WaitForSeconds(2);
		attactPlayerFirst = false;
	}
	
	public virtual void GoDoubleJump()
	{
		float y;
		Vector3 temp;
		// SmoothDamp keeps its velocity in Vel.y between calls, so repeated calls ease PSanta's y
		// toward ColDown's y over roughly smothY seconds.
		y = Mathf.SmoothDamp(PSanta.position.y, ColDown.position.y, ref Vel.y, smothY);
		temp = PSanta.position;
		temp.y = y;
		PSanta.position = temp;
	}
}
