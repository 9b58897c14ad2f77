// The TouchFly level (mode 2): Santa flies while the screen is held, past enemies, gifts and bells,
// to the house.
using UnityEngine;

public static partial class Scenes
{
	public static void TouchFly()
	{
		// Level(2) runs first, because the statics handed to the controller below come from it.
		GameController game = Level(2);
		GameObject player = Obj("Player");
		player.tag = "Player";
		player.AddComponent<AudioSource>();
		// Gravity is off, and the player's box is a trigger, so no solid collision holds it.
		Rigidbody body = player.AddComponent<Rigidbody>();
		body.useGravity = false;
		Box(player, 2, 2, 2, true);
		PlayerTouchFly_Controller santa = player.AddComponent<PlayerTouchFly_Controller>();
		santa.FlySpeed = 25;
		santa.points = 10;
		santa.GameOVerMenu = gameOverPanel;
		santa.Pause = pause;
		santa.RedWarm = redWarm;
		santa.buttonReload = buttonReload;
		santa.buttonHome = buttonHome;
		santa.buttonPlayNext = buttonPlayNext;
		santa.playhvenreq = playHaven;
		// Gifts and stars share one sparkle prefab. The heart sparkle's rotation script is set on
		// the prefab, so every copy spins at 90.
		santa.partFX = santa.starFX = Engine.Prefab(Obj("Sparkle"));
		santa.HeartFX = Engine.Prefab(Obj("HeartSparkle"));
		santa.HeartFX.AddComponent<heartfxrotation>().speed = 90;
		// The engine hangs 1 behind the player, and its fire is a child of the engine.
		GameObject engine = Obj("Engine", -1, 0, 0, player.transform);
		engine.AddComponent<RotatingEnginePlayer>();
		Obj("EngineFire", 0, 0, 0, engine.transform).AddComponent<EngineBossFire>().BGspeed = 2;
		Shields(game, player);

		EnemySpawner enemies = With<EnemySpawner>("EnemySpawner");
		enemies.transform.position = new Vector3(25, 0, 0);
		// The enemy is taken out of the scene before its box and scripts are added. Instantiate
		// copies whatever components the prefab has, so the order does not matter.
		GameObject enemy = Engine.Prefab(Obj("GingerFly"));
		enemy.tag = "Enemy";
		Box(enemy, 2, 2, 2, true);
		enemy.AddComponent<EnemyGingerMoveUpdown>();
		enemy.AddComponent<enemyAni>().RedWarm = redWarm;
		enemies.Enemy1 = enemy.transform;
		enemies.House = House();

		GiftRendomSpawn gifts = With<GiftRendomSpawn>("GiftSpawner");
		gifts.transform.position = new Vector3(25, 0, 0);
		gifts.speed = 2;
		gifts.yPos = 16;
		gifts.initPos = new Vector3(-8, 0, 0);
		gifts.Spawn = 3;
		// Seven of the ten slots hold the same plain row, whose fourth gift is also tagged item.
		// The other three rows end in a heart, a magnet or a star.
		gifts.GiftArray = gifts.GiftArray4 = gifts.GiftArray5 = gifts.GiftArray6 = gifts.GiftArray7 = gifts.GiftArray8 = gifts.GiftArray9 = Gifts("item");
		gifts.GiftArray1 = Gifts("Heart");
		gifts.GiftArray2 = Gifts("Magnent");
		gifts.GiftArray3 = Gifts("Star");

		Bellspwonder bells = With<Bellspwonder>("BellSpawner");
		bells.transform.position = new Vector3(25, 0, 0);
		bells.Spawn = 25;
		bells.wait = 1;
		bells.speed = 1;
		bells.yPos = 10;
		bells.Enemy1 = Engine.Prefab(Obj("Bell"));
		bells.Enemy1.tag = "Bell";
		Box(bells.Enemy1, 1.5f, 1.5f, 2, true);
		// The bell prefab's swing script is set here, so each spawned bell carries speed -6, yTime
		// 1 and yPos 6.
		RendomMovementUPdown swing = bells.Enemy1.AddComponent<RendomMovementUPdown>();
		swing.speed = -6;
		swing.yTime = 1;
		swing.yPos = 6;

		With<BGTextureMove2>("Hills");
		With<BGTextureMove3>("Trees");
		With<BGTextureMove4>("Mountains");
		With<ChangeSky>("Sky").TextureSet = Textures("sky", 3);
		// Snow gets a Renderer before SnowTexture is added.
		GameObject snow = Obj("Snow");
		snow.AddComponent<Renderer>();
		snow.AddComponent<SnowTexture>();
		// The camera starts at x 8, and CameraY is given the player to follow.
		Camera(8).gameObject.AddComponent<CameraY>().Taget = player.transform;
	}

	// The magnet's shield, whose box pulls gifts in, and the bell's shield, both around Santa.
	static void Shields(GameController game, GameObject santa)
	{
		// Each level builder calls this after Level, which creates the two shield objects it
		// parents here.
		game.player = santa;
		game.sheil.transform.parent = santa.transform;
		// The 12×12 trigger is added to the magnet shield only; the bell shield gets no box.
		Box(game.sheil, 12, 12, 2, true);
		game.frontsheil.transform.parent = santa.transform;
	}

	// A row of gifts moving left, each turning; one of them may be a power-up with the given tag.
	static GameObject Gifts(string tag)
	{
		GameObject row = Obj("Gifts");
		row.AddComponent<iteamMovemet>();
		// The four gifts sit at x 0, 3, 6 and 9. The one at index 3 takes the given name and tag.
		// For example, Gifts("Heart") gives Gift, Gift, Gift, Heart.
		for (int i = 0; i < 4; i++)
		{
			GameObject gift = Obj(i == 3 ? tag : "Gift", i * 3, 0, 0, row.transform);
			gift.tag = i == 3 ? tag : "item";
			Box(gift, 1, 1, 2, true);
			// Indices 0 and 2 get RotationIteam, and indices 1 and 3 get GIftRotationMovement, so
			// a power-up at index 3 always uses the latter.
			if (i % 2 == 0)
				gift.AddComponent<RotationIteam>();
			else
				gift.AddComponent<GIftRotationMovement>();
		}
		return Engine.Prefab(row);
	}

	static Transform House()
	{
		// The house prefab has a 6×6×12 trigger tagged Home and three blank house textures.
		GameObject house = Engine.Prefab(Obj("House"));
		house.tag = "Home";
		Box(house, 6, 6, 12, true);
		house.AddComponent<House>().TextureSet = Textures("house", 3);
		return house.transform;
	}

	static Camera Camera(float x)
	{
		// The camera sits at z -10 and is tagged MainCamera, the tag Camera.main searches for.
		GameObject view = Obj("Camera", x, 0, -10);
		view.tag = "MainCamera";
		return view.AddComponent<Camera>();
	}
}
