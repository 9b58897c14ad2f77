/*
 * Destroys its object once its x plus GameController.timeDestroyer lies left of the main camera's
 * left edge, measured at this object's y distance from the camera.
 */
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
		float depth = transform.position.y - Camera.main.transform.position.y;
		Vector3 leftPoint = new Vector3(0, 0, depth);
		float leftEdge = Camera.main.ViewportToWorldPoint(leftPoint).x;
		if (!((thisTransform.position.x + GameController.timeDestroyer) >= leftEdge))
		{
			Destroy(transform.gameObject);
		}
	}
}
