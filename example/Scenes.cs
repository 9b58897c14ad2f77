// The game's scenes as the host builds them: the objects each script needs, with the names, tags and
// fields the scripts use, and blank placeholders for art and sound.
using System;
using SmoothMoves;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Level sets these statics each time a level is built. Loading Menu, Story or Loading leaves
	/// them pointing at the last level's objects, which Engine.Clear has marked destroyed.
	/// </summary>
	public static GameObject gameOverPanel, pause, redWarm, buttonReload, buttonHome, buttonPlayNext, playHaven;

	/// <summary>
	/// The position is set before the parent. Each object joins the scene through the public
	/// GameObject constructor, and Engine.Prefab takes prefabs back out.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	static T With<T>(string name) where T : Component
	{
		return Obj(name).AddComponent<T>();
	}

	/// <summary>
	/// The size is in the object's local units, and the stub BoxCollider scales it by the object's
	/// scale.
	/// </summary>
	static BoxCollider Box(GameObject go, float width, float height, float depth, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(width, height, depth);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>
	/// Names count from 1, so Textures("sky", 3) gives blank textures named "sky 1", "sky 2" and
	/// "sky 3".
	/// </summary>
	static Texture2D[] Textures(string name, int count)
	{
		Texture2D[] made = new Texture2D[count];
		for (int i = 0; i < count; i++)
			made[i] = new Texture2D { name = name + " " + (i + 1) };
		return made;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip { name = name };
	}

	public static void Menu()
	{
		MenuScript menu = With<MenuScript>("Menu");
		menu.titleAnim = With<BoneAnimation>("Title");
		menu.tutoTitle = With<exSprite>("TutorialTitle");
		menu.tutoTitlePictures = Textures("tutorial title", 3);
		menu.tutoSprite = With<exSprite>("TutorialPage");
		menu.tutoPictures = Textures("tutorial page", 8);
		// The menu gets five score fonts, named Score1 to Score5.
		menu.scoreTextSprite = new exSpriteFont[5];
		for (int i = 0; i < 5; i++)
			menu.scoreTextSprite[i] = With<exSpriteFont>("Score" + (i + 1));
		menu.panelCredit = With<UIPanel>("CreditPanel");
		menu.panelScore = With<UIPanel>("ScorePanel");
		menu.panelTutorial = With<UIPanel>("TutorialPanel");
		menu.playhaveMoreGame = With<PlayHavenContentRequester>("MoreGames").gameObject;
	}

	public static void Story()
	{
		santaStory story = With<santaStory>("Story");
		story.storyObj = With<exSprite>("StoryPage");
		story.storyTextures = Textures("story page", 8);
		// Each skip button gets an empty label child.
		story.skipObj1 = Obj("Skip");
		Obj("SkipLabel", 0, 0, 0, story.skipObj1.transform);
		story.skipObj2 = Obj("SkipDive");
		Obj("SkipDiveLabel", 0, 0, 0, story.skipObj2.transform);
	}

	public static void Loading()
	{
		Loading loading = With<Loading>("Loading");
		loading.loadingHor = With<exSprite>("LoadingHorizontal");
		loading.loadingVer = With<exSprite>("LoadingVertical");
		loading.fontHor = With<exSpriteFont>("LoadingTextHorizontal");
		loading.fontVer = With<exSpriteFont>("LoadingTextVertical");
	}

	// The part every level shares: the game's rules and HUD, pause, mute, lives, and the end panels.
	static GameController Level(int mode)
	{
		// These fields are set right after AddComponent and before GameController's Awake, because
		// Awake only runs at the next Engine.Step.
		GameController game = With<GameController>("GameController");
		game.santaModePrivate = mode;
		game.GGiftMovementSpeed = -10;
		game.GGiftRotationSpeed = 75;
		game.GEnemyMovementSpeed = -8;
		game.MusicBG = new[] { Clip("music 1"), Clip("music 2"), Clip("music 3") };
		game.ScoreText = With<exSpriteFont>("ScoreText").gameObject;
		game.GiftText = With<exSpriteFont>("GiftText").gameObject;
		game.TotalScore = With<exSpriteFont>("TotalScore").gameObject;
		game.totalGiftTr = With<exSpriteFont>("TotalGift").transform;
		game.Totalall = With<exSpriteFont>("TotalAll").transform;
		game.MenuPanel = With<UIPanel>("MenuPanel").gameObject;
		// The magnet shield is tagged shiel and stays unparented until Shields puts it under the
		// player.
		game.sheil = Obj("Shield");
		game.sheil.tag = "shiel";
		game.frontsheil = Obj("FrontShield");
		game.muteButton = Obj("MuteButton");
		game.muteButton.AddComponent<UIStateToggleBtn>();
		game.muteButton.AddComponent<MuteSctiptOn>();
		// The pause handler's panel is the same MenuPanel object that the GameController holds.
		paushandpopup pauseHandler = With<paushandpopup>("PauseHandler");
		pauseHandler.gameController = game.gameObject;
		pauseHandler.mPanel = game.MenuPanel.GetComponent<UIPanel>();
		With<LiveGUI>("Lives").liveTexture = Textures("lives", 3);
		gameOverPanel = With<UIPanel>("GameOverPanel").gameObject;
		pause = Obj("Pause");
		redWarm = Obj("RedWarm");
		Obj("RedWarmFlash", 0, 0, 0, redWarm.transform);
		// RedWarm starts inactive, so its flash child is inactive in the hierarchy too and gets no
		// Update until RedWarm is switched on.
		redWarm.active = false;
		buttonReload = With<ReloadLavel>("ButtonReload").gameObject;
		buttonHome = With<HomeLoader>("ButtonHome").gameObject;
		buttonPlayNext = With<Resum>("ButtonPlayNext").gameObject;
		// ButtonResume is a second Resum, separate from ButtonPlayNext. Only ButtonPlayNext is
		// kept in a static.
		With<Resum>("ButtonResume");
		With<ButtonController>("ButtonController");
		playHaven = With<PlayHavenContentRequester>("PlayHaven").gameObject;
		return game;
	}
}
