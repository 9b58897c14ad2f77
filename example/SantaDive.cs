// The SantaDive level (mode 3): Santa dives, following the finger up and down past enemies, gifts and
// power-ups that rise toward him; when the house comes he lands on the ground and runs to it.
using UnityEngine;

public static partial class Scenes
{
	public static void SantaDive()
	{
		GameController game = Level(3);
		GameObject santa = Obj("Player", -8, 0, 0);
		santa.tag = "Player";
		santa.transform.eulerAngles = new Vector3(0, 0, 90);
		santa.AddComponent<AudioSource>();
		santa.AddComponent<Animation>();
		santa.AddComponent<Rigidbody>().isKinematic = true;
		Box(santa, 2, 2, 2, true);
		PlayerDive dive = santa.AddComponent<PlayerDive>();
		dive.SantaHead = Obj("SantaHead", -8, 1, 0, santa.transform).transform;
		dive.santaMes = Obj("santaMes", -8, 0, 0, santa.transform).transform;
		dive.playerUm = Obj("playerUm", -8, 1, 0, santa.transform).transform;
		Obj("Umbrella", -8, 1, 0, dive.playerUm);
		dive.Fire = Obj("Fire", -8, -1, 0, santa.transform).transform;
		Attacker(santa);
		Shields(game, santa);

		SpanserEnmeyDive enemies = With<SpanserEnmeyDive>("EnemySpawner");
		enemies.transform.position = new Vector3(30, 0, 0);
		enemies.Enemy1 = Diver("GingerHaveUm", "ginger");
		enemies.Enemy2 = Diver("BearHaveUm", "Bear");
		enemies.House = House();
		GameObject ground = Obj("Ground", -15.5f, 0, -2, enemies.House);
		ground.tag = "LastWay";
		Box(ground, 20, 2, 12, true);
		Engine.Prefab(ground);

		SpanserGiftDive gifts = With<SpanserGiftDive>("GiftSpawner");
		gifts.transform.position = new Vector3(30, 0, 0);
		gifts.G1 = gifts.G2 = gifts.G3 = gifts.G4 = gifts.G5 = gifts.G6 = gifts.Gift1 = Gifts("item").transform;
		gifts.Heat = Pickup("Heart", typeof(Destroyer));
		gifts.Magnet = Pickup("Magnent", typeof(Destroyer), typeof(RendomMovementUPdown));
		gifts.Bell = Pickup("Bell", typeof(RendomMovementUPdown));
		gifts.star = Pickup("Star", typeof(StarsMovement));

		TextureDivMove sky = With<TextureDivMove>("Sky");
		sky.bgMoon = With<exSprite>("Moon");
		sky.textureMoon = Textures("moon", 3);
		sky.TextureSet = Textures("dive sky", 3);
		Camera(-22);
	}

	// An enemy under its umbrella, with the parts GingerUmWak stops when the level ends.
	static Transform Diver(string name, string tag)
	{
		GameObject enemy = Obj(name);
		enemy.tag = tag;
		Box(enemy, 2, 2, 2, true);
		enemy.AddComponent<GingerUmWak>();
		enemy.AddComponent<enemyAni>().RedWarm = redWarm;
		Obj("Umbrella", 0, 0, 0, Obj("Body", 0, 0, 0, enemy.transform).transform);
		return Engine.Prefab(enemy).transform;
	}
}
