// The SantaRun level (mode 1): Santa runs along a road that is built ahead of him and jumps on a tap,
// past gaps, gifts and enemies, to the house.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>
	/// Road boxes are 1024 wide at this scale, so a piece spans 1024 × 33.5 / 1024 = 33.5 world
	/// units, since BoxCollider multiplies center and size by the object's scale.
	/// </summary>
	const float RoadScale = 33.5f / 1024;

	public static void SantaRun()
	{
		// Level(1) must run before anything below. It sets the shared statics (pause, redWarm, the
		// buttons and gameOverPanel) that Attacker and the landing collider copy into their
		// fields.
		GameController game = Level(1);
		GameObject santa = Obj("Player", 0, -3, 1);
		// The root, which has the Rigidbody and the only non-trigger box, is tagged Player1. The
		// Player tag goes on the SantaBody child, which carries PlayerAttacting.
		santa.tag = "Player1";
		santa.AddComponent<Rigidbody>();
		Box(santa, 1.5f, 2, 2, false);
		// ColliderDown has no parent, so it does not move with Santa by itself. Its script gets
		// Santa's transform through tagPos, and PlayerRun gets the collider's transform back.
		GameObject up = Obj("ColliderDown", 0, 1, 1);
		Box(up, 2, 1, 4, true);
		up.AddComponent<ColliderDown>().tagPos = santa.transform;
		PlayerRun run = santa.AddComponent<PlayerRun>();
		run.SantaPlayer = santa.transform;
		run.ColliderDownTr = up.transform;
		run.SoundHop = Clip("hop");
		// The body sits on Santa's own spot with a box of the same size. Unlike the root's box,
		// this one is a trigger.
		GameObject body = Obj("SantaBody", 0, -3, 1, santa.transform);
		body.tag = "Player";
		Box(body, 1.5f, 2, 2, true);
		Attacker(body);
		Obj("Santa_Skeleton", 0, -3, 1, santa.transform);
		Obj("ColliderSanataUp", 0, -2, 1, santa.transform).AddComponent<AudioSource>();
		// The umbrella is not parented to Santa.
		Obj("Umbrella", 0, -3, 1).AddComponent<um>();
		Shields(game, santa);

		// The camera starts 15 ahead of Santa. The death box, both road spawners, the scenery
		// spawners and the item spawner are all its children.
		Camera view = Camera(15);
		view.gameObject.AddComponent<Smooth2D>().Taget = santa.transform;
		view.gameObject.AddComponent<iTweenEvent>().tweenName = "shak";
		// Centred at y -16.75 with height 26.5, the box spans y from -30 to -3.5 and x from -15 to
		// 45 when it is made.
		GameObject fall = Obj("ColiderDie", 15, -16.75f, 1, view.transform);
		Box(fall, 60, 26.5f, 4, true);
		fall.AddComponent<ColiderDie>().PlayerSanta = santa.transform;
		// The feet sit at y -4, the bottom edge of Santa's 2-high box centred at -3.
		GameObject feet = Obj("SantaFeet", 0, -4, 1, santa.transform);
		feet.tag = "PlayerCol";
		Box(feet, 1.2f, 0.6f, 2, true);
		ColliderPlayerDown landing = feet.AddComponent<ColliderPlayerDown>();
		landing.PSanta = santa.transform;
		landing.coliderDie = fall;
		landing.RedWarm = redWarm;

		GameObject first = Road();
		first.name = "way34";
		first.transform.position = new Vector3(0, -7.27f, 1);
		first.GetComponent<WayStatuse>().IsHead = true;
		// At RoadScale the enlarged box runs from local -512 to 3584, which is world x -16.75 to
		// about 117.2. That gives the first stretch of road about four pieces of length. Its top
		// is -7.27 + 100 × 0.0327 ≈ -4, level with Santa's feet.
		first.GetComponent<BoxCollider>().size = new Vector3(4096, 200, 300);
		first.GetComponent<BoxCollider>().center = new Vector3(1536, 0, 0);
		// The spawner's 1×4×4 box scaled by (1,10,10) becomes 1 wide and 40 high, so it spans the
		// whole height of the screen.
		WaySpanser ways = Spawner<WaySpanser>("WaySpanser", 15, -7.27f, view.transform);
		ways.transform.localScale = new Vector3(1, 10, 10);
		// Every road slot shares one prefab. It comes from a second Road() call, not from the
		// first piece, so it keeps the default 1024-wide box and no head flag.
		ways.Way1 = ways.Way12 = ways.Way21 = ways.Way22 = ways.Way23 = ways.Way31 = ways.Way34 = ways.Way41 = ways.Way44 = ways.Way33 = Engine.Prefab(Road()).transform;
		ways.Enginger = Enemy("Ginger", "ginger", 2.5f);
		GameObject sphere = Obj("Sphere");
		sphere.tag = "Enemy";
		Box(sphere, 1, 1, 2, true);
		sphere.AddComponent<Rigidbody>().useGravity = false;
		// The snowball is a gravity-free trigger tagged Enemy. It is made a prefab and handed to
		// GingerSrow on the Ginger prefab, so every Ginger copy gets it.
		ways.Enginger.gameObject.AddComponent<GingerSrow>().Sphere = Engine.Prefab(sphere).transform;
		ways.Bere = Enemy("Bear", "Bear", 3);
		ways.SnowMan = Enemy("SnowMan", "SnowMan", 2.5f);
		ways.HouseTr = House();
		// DestroyWay sits 25 behind the camera, which gives a 1×60×60 box trailing the view.
		Spawner<DestroyWay>("DestroyWay", -25, 0, view.transform).GetComponent<BoxCollider>().size = new Vector3(1, 60, 60);

		WayFrontSpanser front = Spawner<WayFrontSpanser>("WayFrontSpanser", 15, 14, view.transform);
		front.wayFrony = Scenery("FrontWay", "frontWay", 31);
		front.wayBehind = Scenery("BehindWay", "WayBehind1", 60);
		WayBehine behind = Spawner<WayBehine>("WayBehine", 15, 14, view.transform);
		behind.wayFrony = Scenery("BackWay", "WayBehine", 60);
		// The three prefabs are out of the scene, so one copy of each is placed at (0,14,1) to
		// fill the screen before the scenery spawners add more.
		foreach (Transform scenery in new[] { front.wayFrony, front.wayBehind, behind.wayFrony })
			Object.Instantiate(scenery, new Vector3(0, 14, 1), Quaternion.identity);

		SpawnserItem items = Spawner<SpawnserItem>("SpawnserItem", 30, 0, view.transform);
		items.minPos = -3;
		items.maxPos = 1;
		// The four gift colours share a single rotating prefab.
		items.GiftBlue = items.GiftGreen = items.Giftwith = items.GiftRed = Pickup("item", typeof(StartRotation));
		items.Heat = Pickup("Heart", typeof(Destroyer));
		items.Magnet = Pickup("Magnent", typeof(Destroyer), typeof(RendomMovementUPdown));
		// These values are set on the prefab, and Instantiate copies component fields, so every
		// magnet copy starts with initPos (-2,0,0) and yPos 3.
		items.Magnet.GetComponent<RendomMovementUPdown>().initPos = new Vector3(-2, 0, 0);
		items.Magnet.GetComponent<RendomMovementUPdown>().yPos = 3;
		// GiftRow is an empty prefab with no box or scripts.
		items.ItemGiftSanata1 = Engine.Prefab(Obj("GiftRow")).transform;

		With<TextureMove>("Ground").TextureSet = Textures("ground", 3);
		With<Shield>("Snowfall");
	}

	// Santa's part that meets gifts, power-ups, enemies and the house, and ends the level.
	static void Attacker(GameObject on)
	{
		// Attacker reads the statics that Level sets, so it must be called after Level in each
		// level builder.
		PlayerAttacting attack = on.AddComponent<PlayerAttacting>();
		attack.points = 10;
		// Gifts and stars share one sparkle prefab.
		attack.partFX = attack.starFX = Engine.Prefab(Obj("Sparkle"));
		attack.HeartFX = Engine.Prefab(Obj("HeartSparkle"));
		attack.Pause = pause;
		attack.RedWarm = redWarm;
		attack.buttonReload = buttonReload;
		attack.buttonHome = buttonHome;
		attack.buttonPlayNext = buttonPlayNext;
		attack.GameOVerMenu = gameOverPanel.transform;
		attack.playhvenreq = playHaven;
	}

	// A road piece 33.5 long at the road's scale: its box (tag LastWay), the wall at its head that
	// Santa falls through, and the mark that makes an enemy when it passes the road spawner.
	static GameObject Road()
	{
		// The road box is 1024×200×300 in local units, which is 33.5 × 6.54 × 9.8 in the world
		// after scaling. It is the one solid box in the piece; the wall and mark below are
		// triggers.
		GameObject way = Obj("Way", 0, 0, 1);
		way.tag = "LastWay";
		way.transform.localScale = new Vector3(RoadScale, RoadScale, RoadScale);
		Box(way, 1024, 200, 300, false);
		way.AddComponent<WayStatuse>();
		// At creation the wall stands at x -16.25, just inside the piece's left end at -16.75. It
		// is 4.9 high, starting near the road surface.
		GameObject wall = Obj("ColiderInway", -16.25f, -0.8f, 1, way.transform);
		wall.tag = "LastWay";
		Box(wall, 1, 4.9f, 4, true);
		wall.AddComponent<ColiderInWay>();
		// The MakeEnemy trigger sits at the piece's centre.
		GameObject mark = Obj("MakeEnemy", 0, 0, 1, way.transform);
		mark.tag = "ColiderMakeEnemy";
		Box(mark, 1, 1, 1, true);
		return way;
	}

	// A trigger that moves with the camera, with the script that acts on what leaves it.
	static T Spawner<T>(string name, float x, float y, Transform view) where T : Component
	{
		GameObject spawner = Obj(name, x, y, 1, view);
		Box(spawner, 1, 4, 4, true);
		// The kinematic Rigidbody gives the trigger a body that moves with the camera instead of
		// falling.
		spawner.AddComponent<Rigidbody>().isKinematic = true;
		return spawner.AddComponent<T>();
	}

	/// <summary>
	/// Enemies are kinematic triggers 1.5 wide with a height per kind: 2.5 for Ginger and SnowMan,
	/// 3 for Bear. They share the level's redWarm object.
	/// </summary>
	static Transform Enemy(string name, string tag, float height)
	{
		GameObject enemy = Obj(name);
		enemy.tag = tag;
		Box(enemy, 1.5f, height, 2, true);
		enemy.AddComponent<Rigidbody>().isKinematic = true;
		enemy.AddComponent<enemyAni>().RedWarm = redWarm;
		return Engine.Prefab(enemy).transform;
	}

	/// <summary>
	/// Scenery boxes are triggers as wide as the piece, which is 31 for the front way and 60 for
	/// the others, and 2 high.
	/// </summary>
	static Transform Scenery(string name, string tag, float width)
	{
		GameObject piece = Obj(name);
		piece.tag = tag;
		Box(piece, width, 2, 2, true);
		return Engine.Prefab(piece).transform;
	}

	/// <summary>
	/// A pickup is named and tagged the same. The scripts are added in the order given, and the
	/// result is taken out of the scene as a prefab.
	/// </summary>
	static Transform Pickup(string tag, params System.Type[] scripts)
	{
		GameObject item = Obj(tag);
		item.tag = tag;
		Box(item, 1, 1, 2, true);
		foreach (System.Type script in scripts)
			item.AddComponent(script);
		return Engine.Prefab(item).transform;
	}
}
