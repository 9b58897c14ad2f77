using UnityEngine;

[System.Serializable]
public class Shield : MonoBehaviour
{
	private float offsetX;

	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update () {

		// Scrolls the texture vertically at background speed; the offset keeps accumulating.
		renderer.material.mainTextureOffset=new Vector2(0,offsetX);
		offsetX+=GameController.BGgroundSpeed*Time.deltaTime;



	}
}
