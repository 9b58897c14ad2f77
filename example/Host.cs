// The console host: Unity's part for the game. It loads a scene (clearing the old one), steps the
// frames at 1/30 s, plays a simple player, loads every level the game asks for and prints what happens.
using System;
using UnityEngine;

public static class Host
{
	// Build settings: levels by index, the rest by name.
	static readonly string[] levels = { "Menu", "Story", "TouchFly", "SantaRun", "Loading", "SantaDive" };
	static readonly string[] modes = { "", "SantaRun", "TouchFly", "SantaDive" };
	static string scene;
	static bool ended;
	static int frame;
	static int endFrame;
	static float finger;

	public static bool Load(object level)
	{
		string name = level is int ? levels[(int)level] : (string)level;
		Engine.Clear();
		scene = name;
		ended = false;
		frame = 0;
		switch (name)
		{
			case "Menu": Scenes.Menu(); break;
			case "Story": Scenes.Story(); break;
			case "Loading": Scenes.Loading(); break;
			case "TouchFly": Scenes.TouchFly(); break;
			case "SantaRun": Scenes.SantaRun(); break;
			case "SantaDive": Scenes.SantaDive(); break;
			default:
				Console.WriteLine("Scene: " + name + " (no such scene)");
				return false;
		}
		Console.WriteLine("Scene: " + name);
		return true;
	}

	// Loads the level the game asked for, if it asked; false when that level cannot be loaded.
	public static bool Follow()
	{
		object asked = Application.levelAsked;
		Application.levelAsked = null;
		return asked == null || Load(asked);
	}

	public static void Main(string[] args)
	{
		UnityEngine.Random.InitState(4);
		bool running = Load(args.Length > 0 ? args[0] : "Menu");
		bool playedLevel = false;
		for (int f = 0; running && f < 40000; f++)
		{
			Play();
			Engine.Step();
			if (!ended && Array.IndexOf(modes, scene) > 0 && (GameController.IsGameOver || GameController.IsGameSucsec))
			{
				ended = playedLevel = true;
				endFrame = frame;
				Console.WriteLine(scene + " ended: " + (GameController.IsGameOver ? "game over" : "home reached") + ", score " + GameController.score + ", gifts " + GameController.giftCount + ", lives " + GameController.lives);
			}
			running = Follow() && !(playedLevel && scene == "Menu");
		}
		Console.WriteLine("High scores: " + string.Join(", ", PlayerPrefsX.GetIntArray("ScoreList")));
	}

	// The scripted player: Play on the menu, tap through the story, and at a level's end Home after a
	// game over or on to the next mode after reaching home.
	static void Play()
	{
		frame++;
		if (scene == "Menu" && frame == 45)
			GameObject.Find("Menu").GetComponent<MenuScript>().cmdPlay();
		if (scene == "Story" && frame % 20 == 0)
			GameObject.Find("Story").GetComponent<santaStory>().cmdTouchNext();
		if (scene == "SantaRun" && frame % 3 == 0)
			Input.PressMouse();
		if (scene == "SantaDive")
		{
			float drag = frame % 60 < 30 ? 30 : -30;
			finger += drag;
			Input.AddTouch(TouchPhase.Moved, new Vector2(480, 320 + finger), new Vector2(0, drag));
		}
		if (scene == "TouchFly")
			Input.SetButton("Fire1", frame % 30 < 14);
		if (ended && frame == endFrame + 60)
		{
			Resum next = Scenes.buttonPlayNext.GetComponent<Resum>();
			if (GameController.IsGameOver || scene == "SantaDive")
				Scenes.buttonHome.GetComponent<HomeLoader>().HomeLoad();
			else if (scene == "SantaRun")
				next.GoSantaFly();
			else
				next.GoSantaDive();
		}
	}
}
