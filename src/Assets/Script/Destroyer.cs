using UnityEngine;

[System.Serializable]
public class Destroyer : MonoBehaviour
{
	private Transform thisTransform;
	
	public virtual void Start()
	{
		thisTransform = transform;
	}
	
	public virtual void Update()
	{
		float num = transform.position.y - Camera.main.transform.position.y;
		Vector3 vector = new Vector3(0, 0, num);
		float x = Camera.main.ViewportToWorldPoint(vector).x;
		if (!((thisTransform.position.x + GameController.timeDestroyer) >= x))
		{
			Destroy(transform.gameObject);
		}
	}
}
