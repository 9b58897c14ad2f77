/*
 * Scrolls the background material horizontally while play is active. Each frame it swaps the
 * texture to index GameController.BGtextureSet and advances the offset by the shared ground speed.
 */
using UnityEngine;



[System.Serializable]
public class TextureMove : MonoBehaviour
{
	private float offsetX;
	public Texture[] TextureSet;
	public int i=0;

	void Start ()
	{

	}

	// Update is called once per frame
	void Update () {
		if(!GameController.TimeTheEnd && !GameController.IsPause && !GameController.IsGameOver && !GameController.IsGameSucsec && !GameController.AriveHome){

			i=GameController.BGtextureSet;
			renderer.material.mainTexture=TextureSet[i];
			renderer.material.mainTextureOffset=new Vector2(offsetX,0);

			offsetX+=GameController.BGgroundSpeed*Time.deltaTime;

			// Wraps the offset back to zero just before it reaches one full texture width.
			if(offsetX >=0.999f)
				offsetX=0;

		}
	}
}
