/*
 * Scrolls the renderer's main texture diagonally, 0.4 units per second in x and 0.3 in y.
 */
using UnityEngine;

public class SnowTexture : MonoBehaviour {
	private float offsetX;	
	private float offsety;	
	
	public void  Update (){
	
	GetComponent<Renderer>().material.mainTextureOffset = new Vector2(offsety,offsetX);
	
	offsetX += 0.3f * Time.deltaTime;	
	offsety += 0.4f * Time.deltaTime;		
	}
	
}
