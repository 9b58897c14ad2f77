/*
 * Each frame, shows the sky texture from TextureSet chosen by the shared
 * GameController.BGtextureSet index.
 */
using System;
using UnityEngine;

[Serializable]
public class ChangeSky : MonoBehaviour
{
	private float offsetX;
	public Texture[] TextureSet;
	public int i;

	public virtual void Start () {
	}

	public virtual void Update ()
	{
		i = GameController.BGtextureSet;
		renderer.material.mainTexture = TextureSet[i];
	}
}
