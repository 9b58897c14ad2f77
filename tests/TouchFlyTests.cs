/*
 * Exercises the TouchFly level, with the constructor reloading it and finding Santa before each
 * test. The tests hold Fire1 to check rising and falling, meet gift rows, power-ups and a bell to
 * check score, lives and the magnet, move Santa onto enemies to check lives and game over, and
 * confirm enemy spacing and reaching the house.
 */
using UnityEngine;
using Xunit;

// Job 5: the TouchFly level.
public class TouchFlyTests
{
	readonly Transform santa;

	public TouchFlyTests()
	{
		Play.Level("TouchFly");
		santa = GameObject.Find("Player").transform;
	}

	[Fact]
	public void HoldingFireLiftsSantaAndLettingGoLetsHimFall()
	{
		// After 155 frames, Fire1 is held for 10 frames: Santa must rise more than 0.3 units, then
		// fall more than 0.3 within the 30 frames after release.
		Play.Frames(155);
		float start = santa.position.y;
		Input.SetButton("Fire1", true);
		Play.Frames(10);
		Input.SetButton("Fire1", false);
		float top = santa.position.y;
		Assert.True(top > start + 0.3f, "up from " + start + " to " + top);
		Play.Frames(30);
		Assert.True(santa.position.y < top - 0.3f, "down from " + top + " to " + santa.position.y);
	}

	[Fact]
	public void GiftsAndPowerUpsDoWhatTheySay()
	{
		GiftRendomSpawn gifts = Play.Get<GiftRendomSpawn>("GiftSpawner");
		Play.Meet(gifts.GiftArray, -9);
		Play.Frames(2);
		// Score trace: GiftArray gives 10 and one gift, GiftArray3 adds 200 and ten gifts,
		// GiftArray1 adds 500 and leaves two lives, and GiftArray2 with the bell adds 700,
		// reaching 1410.
		Assert.Equal(10, GameController.score);
		Assert.Equal(1, GameController.giftCount);
		Play.Meet(gifts.GiftArray3, -9);
		Play.Frames(2);
		Assert.Equal(210, GameController.score);
		Assert.Equal(11, GameController.giftCount);
		Play.Meet(gifts.GiftArray1, -9);
		Play.Frames(2);
		Assert.Equal(2, GameController.lives);
		Assert.Equal(710, GameController.score);
		Play.Meet(gifts.GiftArray2, -9);
		Transform bell = Play.Meet(Play.Get<Bellspwonder>("BellSpawner").Enemy1, 0).transform;
		Play.Frames(1);
		// Santa is moved onto the bell after one frame so that contact happens on the next frames.
		santa.position = bell.position;
		Play.Frames(2);
		Assert.True(GameController.UseMag);
		Assert.True(GameController.BellActive);
		Assert.Equal(1410, GameController.score);
	}

	[Fact]
	public void TheMagnetPullsATurnedGiftStraightTowardSanta()
	{
		GameController.UseMag = true;
		Transform row = Play.Meet(Play.Get<GiftRendomSpawn>("GiftSpawner").GiftArray, 1).transform;
		Transform gift = row.GetChild(1);
		// The gift is turned 90 degrees about y, yet after three frames it must be within 2 units
		// of its row along x and at z 0, so the pull does not follow its facing.
		gift.eulerAngles = new Vector3(0, 90, 0);
		Play.Frames(3);
		Assert.True(gift.position.x - row.position.x < 2, "pulled to " + (gift.position.x - row.position.x));
		Assert.Equal(0f, gift.position.z, 3);
	}

	[Fact]
	public void EnemiesTakeALifeAndTheLastEndsTheGame()
	{
		// Two lives, so the second enemy ends the game, showing Home and Reload but not Play Next.
		GameController.lives = 2;
		Transform enemy = Play.Meet(Play.Get<EnemySpawner>("EnemySpawner").Enemy1, 0).transform;
		Play.Frames(1);
		santa.position = enemy.position;
		Play.Frames(1);
		Assert.Equal(1, GameController.lives);
		Assert.False(GameController.IsGameOver);
		enemy = Play.Meet(Play.Get<EnemySpawner>("EnemySpawner").Enemy1, 0).transform;
		Play.Frames(1);
		santa.position = enemy.position;
		Play.Frames(2);
		Assert.Equal(0, GameController.lives);
		Assert.True(GameController.IsGameOver);
		Assert.True(Scenes.gameOverPanel.GetComponent<UIPanel>().shown);
		Assert.True(Scenes.buttonHome.active && Scenes.buttonReload.active && !Scenes.buttonPlayNext.active);
	}

	[Fact]
	public void TheEnemySpacingHoldsUntilTheNextEnemy()
	{
		EnemySpawner enemies = Play.Get<EnemySpawner>("EnemySpawner");
		// Spawn read at frame 160 must be unchanged 20 frames later.
		Play.Frames(160);
		int spawn = enemies.Spawn;
		Play.Frames(20);
		Assert.Equal(spawn, enemies.Spawn);
	}

	[Fact]
	public void TheHouseEndsTheLevelAsReached()
	{
		// A play time of 16 lets the house arrive within the 900-frame cap; one extra frame
		// follows before the end buttons are checked.
		Play.Level("TouchFly", 16);
		for (int i = 0; i < 900 && !GameController.IsGameSucsec; i++)
			Play.Frames(1);
		Play.Frames(1);
		Assert.True(GameController.IsGameSucsec);
		Assert.False(GameController.IsGameOver);
		Assert.True(Scenes.buttonPlayNext.active && !Scenes.buttonHome.active);
	}
}
