using UnityEngine;

// Loads the example host's scenes and steps them, for the tests.
static class Play
{
	public static void Load(string scene)
	{
		// A test that paused leaves timeScale at 0.
		Time.timeScale = 1;
		// The clock starts again, so that a test sees the same frames whichever tests ran before it.
		typeof(Time).GetProperty("time").SetValue(null, 0f);
		// Cleared so a test sees only the levels asked for during that test.
		Application.levelAsked = null;
		Host.Load(scene);
	}

	// A level of a new run, as Home leaves it, after its first frame.
	public static void Level(string scene, float timeForPlay = 100)
	{
		GameController.score = GameController.giftCount = 0;
		GameController.lives = 1;
		GameController.LevelSanta = 1;
		GameController.IsGameOver = GameController.IsGameSucsec = GameController.BellActive = false;
		AllGameController.muteOn = false;
		AllGameController.timeForPlay = timeForPlay;
		PlayerPrefs.DeleteAll();
		iPhoneSettings.generation = iPhoneGeneration.Unknown;
		// A fixed seed repeats the random rotations and spawns on every run.
		Random.InitState(1);
		Load(scene);
		Frames(1);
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

	// A copy of a scene's prefab, placed where the player is, plus an offset.
	public static GameObject Meet(Object prefab, float dx)
	{
		Vector3 at = GameObject.Find("Player").transform.position + new Vector3(dx, 0, 0);
		Object made = Object.Instantiate(prefab, at, Quaternion.identity);
		// Instantiating a component prefab returns that component, not its GameObject.
		return (made as GameObject) ?? ((Component)made).gameObject;
	}
}
