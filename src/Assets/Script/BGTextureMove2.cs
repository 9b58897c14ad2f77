/*
 * Scrolls this renderer's texture sideways on every frame of active play. It stops during pause,
 * time end, game over, success or arrival home.
 */
using System;
using UnityEngine;

[Serializable]
public class BGTextureMove2 : MonoBehaviour
{
	private float offsetX;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if ((!GameController.TimeTheEnd && !GameController.IsPause) && !GameController.IsGameOver && !GameController.IsGameSucsec && !GameController.AriveHome)
		{
			// The offset is doubled, so the texture moves 0.033 widths per second (0.00055 × 30 ×
			// 2).
			renderer.material.mainTextureOffset = new Vector2(-offsetX * 2, 0);
			offsetX = offsetX - 0.00055f * 30 * Time.deltaTime;
			if (!(offsetX > -0.999f))
			{
				offsetX = 0;
			}
		}
	}
}
