using UnityEngine;

// Loads the example host's scenes and steps them, for the tests.
static class Play
{
	public static void Load(string scene)
	{
		Time.timeScale = 1;
		Application.levelAsked = null;
		Host.Load(scene);
	}

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Step();
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static string Picture(Component shown)
	{
		return shown.renderer.material.mainTexture.name;
	}
}
