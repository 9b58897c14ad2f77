/*
 * Scrolls this renderer's texture vertically and sets the moon sprite and background textures from
 * GameController.BGtextureSet. Before arrival home it reapplies TextureSet[BGtextureSet] each
 * frame and scrolls by BGgroundSpeed × 0.02 per frame. After arrival it scrolls at half that step
 * until PlayerDive.checkIt or isRuner is set. Both steps are per frame, not scaled by frame time.
 */
using System;
using UnityEngine;

[Serializable]
public class TextureDivMove : MonoBehaviour
{
	public exSprite bgMoon;

	public Texture2D[] textureMoon;

	private float offsetX;

	public Texture[] TextureSet;

	public int i;

	public virtual void Start()
	{
		i = GameController.BGtextureSet;
		Debug.Log(i);
		// BGtextureSet must be a valid index into textureMoon here and into TextureSet in Update.
		bgMoon.renderer.material.mainTexture = textureMoon[i];
	}

	public virtual void Update()
	{
		if ((GameController.AriveHome && !PlayerDive.checkIt) && !PlayerDive.isRuner && !GameController.TimeTheEnd && !GameController.IsPause)
		{
			renderer.material.mainTextureOffset = new Vector2(0, -offsetX);
			offsetX = offsetX + (GameController.BGgroundSpeed * 0.01f);
			// The offset wraps back to 0 once it reaches 0.999.
			if (!(offsetX < 0.999f))
			{
				offsetX = 0;
			}
		}
		if (!GameController.AriveHome && !GameController.IsPause && !GameController.TimeTheEnd)
		{
			i = GameController.BGtextureSet;
			renderer.material.mainTexture = TextureSet[i];
			renderer.material.mainTextureOffset = new Vector2(0, -offsetX);
			offsetX = offsetX + (GameController.BGgroundSpeed * 0.02f);
			if (!(offsetX < 0.999f))
			{
				offsetX = 0;
			}
		}
	}
}
