/*
 * Checks GameController's clock, power-up timers, end-of-game scoring, pause and mute on a
 * TouchFly level that Play.Level sets up afresh for each test. A frame is 1/30 s, so every second
 * counted here is 30 frames.
 */
using UnityEngine;
using Xunit;

// Job 7: GameController's rules, and job 8: pause, resume and mute, in the TouchFly level.
public class RulesTests
{
	readonly GameController game;

	public RulesTests()
	{
		Play.Level("TouchFly");
		game = Play.Get<GameController>("GameController");
	}

	[Fact]
	public void TheClockTicksOnceASecond()
	{
		int start = GameController.timePluse;
		// Waiting for a change starts the count right after a tick: 29 frames later the clock has
		// not moved again, and by 31 it has.
		while (GameController.timePluse == start)
			Play.Frames(1);
		Play.Frames(29);
		Assert.Equal(start + 1, GameController.timePluse);
		Play.Frames(2);
		Assert.Equal(start + 2, GameController.timePluse);
	}

	[Fact]
	public void TheMagnetShieldLastsTwentySeconds()
	{
		GameController.UseMag = true;
		Play.Frames(2);
		Assert.True(game.sheil.active);
		// Two frames and then 590 more, 592 in all, stay within the 600 frames of 20 s; 20 more
		// pass that mark.
		Play.Frames(20 * 30 - 10);
		Assert.True(game.sheil.active);
		Play.Frames(20);
		Assert.False(game.sheil.active || GameController.UseMag);
	}

	[Fact]
	public void TheBellPowerLastsTenSeconds()
	{
		GameController.bellpower = true;
		Play.Frames(1);
		Assert.True(game.frontsheil.active && GameController.BellActive);
		// One frame and then 270 more, 271 in all, stay within the 300 frames of 10 s; 45 more,
		// 316 in all, pass it.
		Play.Frames(10 * 30 - 30);
		Assert.True(GameController.BellActive);
		Play.Frames(45);
		Assert.False(game.frontsheil.active || GameController.BellActive);
	}

	static int[] GameOver(int gifts, int score)
	{
		// Steps a little over five seconds, 152 frames, after which countPoint must already be on
		// before the game over is set.
		Play.Frames(5 * 30 + 2);
		Assert.True(GameController.countPoint);
		GameController.giftCount = gifts;
		GameController.score = score;
		GameController.IsGameOver = true;
		Play.Frames(1);
		return PlayerPrefsX.GetIntArray("ScoreList");
	}

	[Fact]
	public void TheFirstScoreMakesTheList()
	{
		int[] list = GameOver(3, 100);
		// Each gift adds 12 to the total: 3 gifts give 36, plus the score as it reads after the
		// game-over frame, and the four empty places stay 0.
		Assert.Equal(new[] { 3 * 12 + GameController.score, 0, 0, 0, 0 }, list);
		Assert.Equal(list[0].ToString(), game.Totalall.GetComponent<exSpriteFont>().text);
		Assert.Equal("3", game.totalGiftTr.GetComponent<exSpriteFont>().text);
	}

	[Fact]
	public void AGameOverEntersTheTopFiveSortedAndALowerScoreStaysOut()
	{
		PlayerPrefsX.SetIntArray("ScoreList", new[] { 900, 640, 300, 20, 10 });
		int[] list = GameOver(10, 280);
		int total = 120 + GameController.score;
		Assert.Equal(new[] { 900, 640, total, 300, 20 }, list);
		Play.Level("TouchFly");
		PlayerPrefsX.SetIntArray("ScoreList", new[] { 900, 640, 300, 200, 150 });
		// A total of 5 plus no gifts stays below the fifth entry of 150, so the list comes back
		// unchanged.
		Assert.Equal(new[] { 900, 640, 300, 200, 150 }, GameOver(0, 5));
	}

	[Fact]
	public void EscapeAndTheAppPausingPauseAndResumeUndoesIt()
	{
		Play.Frames(160);
		foreach (string how in new[] { "key", "app" })
		{
			if (how == "key")
				Input.PressKey(KeyCode.Escape);
			else
				Engine.SendMessage("OnApplicationPause");
			Play.Frames(1);
			int score = GameController.score, clock = GameController.timePluse;
			// While paused, timeScale 0 makes each frame's deltaTime 0, so 60 frames must change
			// neither the score nor the clock.
			Play.Frames(60);
			Assert.True(GameController.IsPause);
			Assert.Equal(0f, Time.timeScale);
			Assert.True(game.MenuPanel.GetComponent<UIPanel>().shown);
			Assert.Equal(0.2f, game.GetComponent<AudioSource>().volume);
			Assert.Equal(score, GameController.score);
			Assert.Equal(clock, GameController.timePluse);
			Play.Get<Resum>("ButtonResume").resume();
			Play.Frames(1);
			Assert.False(GameController.IsPause || game.MenuPanel.GetComponent<UIPanel>().shown);
			Assert.Equal(1f, Time.timeScale);
			Assert.Equal(1f, game.GetComponent<AudioSource>().volume);
			// A single frame after resuming must already raise the score.
			Assert.True(GameController.score > score);
		}
	}

	[Fact]
	public void MuteSwitchesBothSoundsAndANewLevelStartsMuted()
	{
		MuteSctiptOn mute = Play.Get<MuteSctiptOn>("MuteButton");
		AudioSource music = game.GetComponent<AudioSource>(), santa = Play.Get<AudioSource>("Player");
		mute.MuteOn();
		Assert.True(music.mute && santa.mute && AllGameController.muteOn);
		mute.MuteOn();
		Assert.False(music.mute || santa.mute || AllGameController.muteOn);
		// A fresh load with muteOn already set must start both sounds muted and show the toggle in
		// state 1.
		AllGameController.muteOn = true;
		Play.Load("TouchFly");
		Play.Frames(1);
		Assert.True(Play.Get<AudioSource>("GameController").mute && Play.Get<AudioSource>("Player").mute);
		Assert.Equal(1, Play.Get<UIStateToggleBtn>("MuteButton").state);
	}
}
