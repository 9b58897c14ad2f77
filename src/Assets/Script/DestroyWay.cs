/*
 * Destroys track pieces as they leave this trigger. "LastWay" pieces are spared when named "way44"
 * or "ColiderInway", and "LastWay1" pieces take their parent with them.
 */
using UnityEngine;

[System.Serializable]
public class DestroyWay : MonoBehaviour
{
	private Transform thisTransform;
	
	public virtual void Start()
	{
		thisTransform = transform;
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerExit(Collider other)
	{
		if (other.gameObject.tag == "LastWay" && other.gameObject.name != "way44" && other.gameObject.name != "ColiderInway")
		{
			// The name comparison is case sensitive, so "Way44" passes the "way44" test above and
			// removes its parent instead of itself.
			if (other.gameObject.name == "Way44")
			{
				Destroy(other.gameObject.transform.parent.gameObject);
			}
			else
			{
				Destroy(other.gameObject);
			}
		}
		if (other.gameObject.tag == "LastWay1")
		{
			Destroy(other.gameObject.transform.parent.gameObject);
		}
		if (other.gameObject.tag == "WayBehine")
		{
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "frontWay")
		{
			Destroy(other.gameObject);
		}
		if (other.gameObject.tag == "WayBehind1")
		{
			Destroy(other.gameObject);
		}
	}
}
