using UnityEngine;
using Xunit;

// Job 6: the SantaDive level.
public class SantaDiveTests
{
	Transform santa;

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
		Assert.Equal(2f, GameController.LevelSanta);
		Assert.Equal(70f, AllGameController.timeForPlay);
	}
}
