// Stand-in for the ex2D sprite plug-in: a sprite is drawn by its renderer, a font keeps its text.
using UnityEngine;

public class exSprite : MonoBehaviour
{
}

public class exSpriteFont : MonoBehaviour
{
	public string text;
}
