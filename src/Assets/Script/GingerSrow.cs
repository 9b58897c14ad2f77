/*
 * Makes an object shoot spheres to the left. Start attaches a Destroyer and decides once whether
 * this instance shoots. While play is running, Update spawns a child Sphere with a leftward force
 * of 600 at most every 5 seconds, once the object is within ran1 of the camera's left edge.
 */
using UnityEngine;

[System.Serializable]
public class GingerSrow : MonoBehaviour
{
	private Transform thisTransform;
	public Transform Sphere;
	private float timeSphere;
	private int RanShooting;
	private float ran1;
	
	public virtual void Start()
	{
		thisTransform = transform;
		thisTransform.gameObject.AddComponent(typeof(Destroyer));
		timeSphere = 0;
		// Integer Range excludes its maximum, giving 1 or 2, so about half the instances shoot.
		RanShooting = Random.Range(1, 3);
		ran1 = Random.Range(59f, 60f);
	}
	
	public virtual void Update()
	{
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
		{
			float depth = transform.position.y - Camera.main.transform.position.y;
			Vector3 leftPoint = new Vector3(0, 0, depth);
			float leftEdge = Camera.main.ViewportToWorldPoint(leftPoint).x;
			if (thisTransform.position.x <= (leftEdge + ran1) && (timeSphere + 5) < Time.time && RanShooting == 2)
			{
				Transform sphere;
				sphere = (Transform)Instantiate(Sphere, new Vector3(thisTransform.position.x, -5.75f, 1), Quaternion.identity);
				if (!(sphere.gameObject == null))
				{
					sphere.name = "Sphere";
					sphere.parent = thisTransform;
					sphere.gameObject.AddComponent(typeof(Destroyer));
					sphere.rigidbody.AddForce((Vector3.left) * 600);
				}
				timeSphere = Time.time;
			}
		}
	}
}
