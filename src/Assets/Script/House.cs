/*
 * Marks arrival at the house. Awake picks its texture, and Start picks an offset Distna by mode
 * and device generation. Update sets GameController.AriveHome once the house's x falls below the
 * camera's right edge plus Distna. In mode 3 it also sets AriveHome below x 60, and removes
 * itemMoment1 once inside the edge.
 */
using UnityEngine;

[System.Serializable]
public class House : MonoBehaviour
{
	private Transform thisTransform;
	private float Distna;
	private bool isLoad;
	public Texture[] TextureSet;
	public int i;
	
	public virtual void Awake()
	{
		if (GameController.SantaMode == 2 || GameController.SantaMode == 3)
		{
			i = GameController.BGtextureSet;
		}
		else
		{
			i = 0;
		}
		// BGtextureSet must be a valid index into TextureSet in modes 2 and 3.
		renderer.material.mainTexture = TextureSet[i];
	}
	
	public virtual void Start()
	{
		isLoad = false;
		thisTransform = transform;
		if (GameController.SantaMode == 3)
		{
			if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || (int)iPhoneSettings.generation == 10002)
			{
				Distna = 12;
			}
			else if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || (int)iPhoneSettings.generation == 10001)
			{
				Distna = 18;
			}
			else
			{
				Distna = 15;
			}
		}
		if (GameController.SantaMode == 1)
		{
			// Mode 1 requires x to fall below the right edge minus 10.
			Distna = -10;
			Debug.Log("Santa Mode 1");
		}
		if (GameController.SantaMode == 2)
		{
			if (iPhoneSettings.generation == iPhoneGeneration.iPad1Gen || iPhoneSettings.generation == iPhoneGeneration.iPad2Gen || iPhoneSettings.generation == iPhoneGeneration.iPad3Gen || (int)iPhoneSettings.generation == 10002)
			{
				Distna = 15;
			}
			if (iPhoneSettings.generation == iPhoneGeneration.iPhone5 || (int)iPhoneSettings.generation == 10001)
			{
				Distna = 35;
			}
			else
			{
				Distna = 20;
			}
			// This final assignment leaves Distna at 20 in mode 2, whatever the device check
			// chose.
			Distna = 20;
		}
	}
	
	public virtual void Update()
	{
		float depth = transform.position.y - Camera.main.transform.position.y;
		Vector3 rightPoint = new Vector3(1, 0, depth);
		float rightEdge = Camera.main.ViewportToWorldPoint(rightPoint).x;
		if (GameController.SantaMode == 3)
		{
			if (!(thisTransform.position.x >= 60))
			{
				GameController.AriveHome = true;
			}
		}
		// Example: with the right edge at 10 and Distna 20, AriveHome is set once x drops below
		// 30.
		if (!(thisTransform.position.x >= (rightEdge + Distna)))
		{
			GameController.AriveHome = true;
			if (GameController.SantaMode == 3)
			{
				Destroy(thisTransform.gameObject.GetComponent(typeof(itemMoment1)));
			}
		}
	}
}
