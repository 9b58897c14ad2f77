using UnityEngine;

public class LiveGUI : MonoBehaviour {
    public  Texture2D[] liveTexture;
	// Update is called once per frame
	void Update () {
        // Negative lives skip the update; lives must stay below liveTexture's length.
        if (GameController.lives>=0)
        renderer.material.mainTexture = liveTexture[GameController.lives];
	}
}
