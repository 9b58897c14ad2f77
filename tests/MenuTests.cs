/*
 * Checks the main menu one frame after the Menu scene loads, once Engine.Step has run the menu's
 * Awake and Start. It covers the saved score list shown best first, the panels coming in and
 * going, the tutorial's pages and titles, Play, and the outside links.
 */
using UnityEngine;
using Xunit;

// Job 1: the menu.
public class MenuTests
{
	readonly MenuScript menu;

	public MenuTests()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefsX.SetIntArray("ScoreList", new[] { 900, 640, 300, 20, 0 });
		// Mode 3 is set beforehand, so the menu's own switch back to mode 1 shows in the test.
		GameController.SantaMode = 3;
		Play.Load("Menu");
		Play.Frames(1);
		menu = Play.Get<MenuScript>("Menu");
	}

	[Fact]
	public void ShowsTheSavedListBestFirstAndStartsModeOne()
	{
		Assert.Equal("1. 900", Play.Get<exSpriteFont>("Score1").text);
		Assert.Equal("5. 0", Play.Get<exSpriteFont>("Score5").text);
		Assert.Equal(1, GameController.SantaMode);
		Assert.Equal(1f, GameController.LevelSanta);
		Play.Frames(50);
		Assert.Equal("LoopAnimation", menu.titleAnim.playing);
	}

	[Fact]
	public void PanelsComeInAndGo()
	{
		menu.cmdCredit();
		menu.cmdGameCenter();
		menu.cmdTutorial();
		Assert.True(menu.panelCredit.shown && menu.panelScore.shown && menu.panelTutorial.shown);
		menu.cmdBackFromCredit();
		menu.cmdBackFromScore();
		Assert.False(menu.panelCredit.shown || menu.panelScore.shown);
	}

	[Fact]
	public void TutorialStepsToItsEndAndCloses()
	{
		menu.cmdTutorial();
		for (int i = 0; i < 7; i++)
			menu.cmdNextTutorial();
		// Seven steps from page 1 reach page 8, which carries the third title; a step past page 8
		// closes the panel and goes back to page 1.
		Assert.Equal("tutorial page 8", Play.Picture(menu.tutoSprite));
		Assert.Equal("tutorial title 3", Play.Picture(menu.tutoTitle));
		menu.cmdPrevTutorial();
		Assert.Equal("tutorial page 7", Play.Picture(menu.tutoSprite));
		menu.cmdNextTutorial();
		menu.cmdNextTutorial();
		Assert.Equal("tutorial page 1", Play.Picture(menu.tutoSprite));
		Assert.Equal("tutorial title 1", Play.Picture(menu.tutoTitle));
		Assert.False(menu.panelTutorial.shown);
	}

	[Fact]
	public void BackFromTheFirstPageCloses()
	{
		menu.cmdTutorial();
		menu.cmdPrevTutorial();
		Assert.False(menu.panelTutorial.shown);
		Assert.Equal("tutorial title 1", Play.Picture(menu.tutoTitle));
	}

	[Fact]
	public void PlayGoesThroughLoadingToTheStory()
	{
		menu.cmdPlay();
		Assert.Equal(4, Application.levelAsked);
		Assert.Equal("Story", Loading.sceneName);
	}

	[Fact]
	public void LinksAndMoreGames()
	{
		menu.cmdRate();
		Assert.Equal("https://play.google.com/store/apps/details?id=com.examplegamedev.santaadventure", Application.lastURL);
		menu.cmdFacebook();
		Assert.Equal("https://www.facebook.com/examplegamedev", Application.lastURL);
		// The manager is one instance shared by every test, so only the rise from the count before
		// is checked; the requester is new with this scene and starts at zero.
		int before = PlayHavenManager.instance.notifications;
		menu.GoMoreGame();
		Assert.Equal(before + 1, PlayHavenManager.instance.notifications);
		Assert.Equal(1, menu.playhaveMoreGame.GetComponent<PlayHavenContentRequester>().requests);
	}
}
