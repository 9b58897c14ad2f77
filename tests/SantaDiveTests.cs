/*
 * Drives the SantaDive level through the Play helper, which loads the level with a play time and
 * advances frames, together with faked touches, direct writes to GameController statics and
 * reflection on a spawner. Each test calls Dive first to load the level and find the Player
 * object. The tests cover finger steering, gift scoring and lives, landing at the house with the
 * harder next dive, the one-time arrival setup with the iPad house distance, and how long spawn
 * intervals last.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// Job 6: the SantaDive level.
public class SantaDiveTests
{
	/// <summary>
	/// Stays null until Dive runs, so every test calls Dive before touching it.
	/// </summary>
	Transform santa;

	/// <summary>
	/// The house test passes 20 here and 100 elsewhere, so the play time given to Play.Level is
	/// what that test varies to reach the house within its frame cap.
	/// </summary>
	void Dive(float timeForPlay)
	{
		Play.Level("SantaDive", timeForPlay);
		santa = GameObject.Find("Player").transform;
	}

	[Fact]
	public void SantaFollowsTheFingerAndTiltsHisHead()
	{
		Dive(100);
		Transform head = santa.GetComponent<PlayerDive>().SantaHead;
		float start = santa.position.y;
		// A finger move of 80 pixels up lifts Santa 0.4 units in one frame and tilts the head to
		// 30 degrees; moving 80 down returns him to start, with the head at 330, which is -30
		// wrapped.
		Input.AddTouch(TouchPhase.Moved, new Vector2(480, 400), new Vector2(0, 80));
		Play.Frames(1);
		Assert.Equal(start + 0.4f, santa.position.y, 3);
		Assert.Equal(30f, head.eulerAngles.x, 1);
		Input.AddTouch(TouchPhase.Moved, new Vector2(480, 300), new Vector2(0, -80));
		Play.Frames(1);
		Assert.Equal(start, santa.position.y, 3);
		Assert.Equal(330f, head.eulerAngles.x, 1);
	}

	[Fact]
	public void GiftsScoreAndEnemiesTakeLivesToTheEnd()
	{
		Dive(100);
		Play.Meet(Play.Get<SpanserGiftDive>("GiftSpawner").G1, -9);
		Play.Frames(2);
		Assert.Equal(10, GameController.score);
		Assert.Equal(1, GameController.giftCount);
		// Set to 2 so that exactly two enemy hits reach zero, and only the second one ends the
		// game.
		GameController.lives = 2;
		SpanserEnmeyDive enemies = Play.Get<SpanserEnmeyDive>("EnemySpawner");
		Play.Meet(enemies.Enemy1, 0);
		Play.Frames(2);
		Assert.Equal(1, GameController.lives);
		Assert.False(GameController.IsGameOver);
		Play.Meet(enemies.Enemy2, 0);
		Play.Frames(2);
		Assert.Equal(0, GameController.lives);
		Assert.True(GameController.IsGameOver);
		Assert.True(Scenes.gameOverPanel.GetComponent<UIPanel>().shown);
	}

	[Fact]
	public void AtTheHouseSantaLandsRunsInAndTheNextDiveIsHarder()
	{
		Dive(20);
		// dived records Santa below -3 while checkIt is set, and landed records isRuner at any
		// frame, because neither state lasts until the loop stops.
		bool dived = false, landed = false;
		for (int i = 0; i < 1500 && !GameController.IsGameSucsec; i++)
		{
			Play.Frames(1);
			dived |= PlayerDive.checkIt && santa.position.y < -3;
			landed |= PlayerDive.isRuner;
		}
		Assert.True(dived && landed);
		Assert.True(GameController.IsGameSucsec);
		Assert.False(GameController.IsGameOver);
		// Started with 20, the finished dive leaves LevelSanta at 2 and timeForPlay at 70.
		Assert.Equal(2f, GameController.LevelSanta);
		Assert.Equal(70f, AllGameController.timeForPlay);
	}

	[Fact]
	public void ArrivingHomeSetsSantaUpOnceAndAnIPadHouseStopsTwelveFromTheEdge()
	{
		Dive(100);
		PlayerDive dive = santa.GetComponent<PlayerDive>();
		GameController.AriveHome = true;
		Play.Frames(1);
		// The first frame after arrival plays beer2; once it is stopped, the next frame leaves it
		// stopped, showing the setup runs once.
		Assert.Equal("beer2", dive.santaMes.animation.playing);
		dive.santaMes.animation.Stop();
		Vector3 at = santa.position;
		Play.Frames(1);
		Assert.Null(dive.santaMes.animation.playing);
		float step = santa.position.x - at.x;
		Time.timeScale = 2;
		Play.Frames(1);
		// A zero step would make the equality below pass trivially. One frame at scale 1 moves one
		// step and one frame at scale 2 moves two, so the total is three steps.
		Assert.NotEqual(0f, step);
		Assert.Equal(at.x + 3 * step, santa.position.x, 3);

		Time.timeScale = 1;
		GameController.AriveHome = false;
		iPhoneSettings.generation = iPhoneGeneration.iPad2Gen;
		Camera.main.transform.position += new Vector3(100, 0, 0);
		Transform house = Play.Meet(Play.Get<SpanserEnmeyDive>("EnemySpawner").House, 0).transform;
		// World x of the right screen edge, taken at the house's distance along y from the camera.
		float edge = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, house.position.y - Camera.main.transform.position.y)).x;
		house.position = new Vector3(edge + 13.5f, house.position.y, house.position.z);
		Play.Frames(1);
		Assert.False(GameController.AriveHome);
		// At 13.5 units past the edge arrival is not set, and at 11.5 it is, which brackets the
		// 12-unit iPad distance.
		house.position = new Vector3(edge + 11.5f, house.position.y, house.position.z);
		Play.Frames(1);
		Assert.True(GameController.AriveHome);
	}

	[Fact]
	public void SpawnIntervalsHoldUntilTheNextSpawn()
	{
		Dive(100);
		Play.Frames(160);
		SpanserGiftDive gifts = Play.Get<SpanserGiftDive>("GiftSpawner");
		// timeHeat is private, so reflection reads it; it and Spawn must stay the same over 20
		// frames, not be redrawn every frame.
		FieldInfo heat = typeof(SpanserGiftDive).GetField("timeHeat", BindingFlags.NonPublic | BindingFlags.Instance);
		object interval = heat.GetValue(gifts);
		SpanserEnmeyDive enemies = Play.Get<SpanserEnmeyDive>("EnemySpawner");
		int spawn = enemies.Spawn;
		Play.Frames(20);
		Assert.Equal(interval, heat.GetValue(gifts));
		Assert.Equal(spawn, enemies.Spawn);
	}
}
