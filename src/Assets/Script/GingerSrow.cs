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
		RanShooting = Random.Range(1, 3);
		ran1 = Random.Range(59f, 60f);
	}
	
	public virtual void Update()
	{
		if (!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec)
		{
			float num = transform.position.y - Camera.main.transform.position.y;
			Vector3 vector = new Vector3(0, 0, num);
			float x = Camera.main.ViewportToWorldPoint(vector).x;
			if (thisTransform.position.x <= (x + ran1) && (timeSphere + 5) < Time.time && RanShooting == 2)
			{
				Transform transform;
				transform = (Transform)Instantiate(Sphere, new Vector3(thisTransform.position.x, -5.75f, 1), Quaternion.identity);
				if (!(transform.gameObject == null))
				{
					transform.name = "Sphere";
					transform.parent = thisTransform;
					transform.gameObject.AddComponent(typeof(Destroyer));
					transform.rigidbody.AddForce((Vector3.left) * 600);
				}
				timeSphere = Time.time;
			}
		}
	}
}
