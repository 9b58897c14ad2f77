/*
 * Checks the buttons shown at the end of a level, on a TouchFly level whose counters the
 * constructor first moves away from a fresh run's values, so that every reset can be seen. Reload
 * and Home must zero the score and gifts, give one life, set the mode and a 100 s play time, and
 * ask for level 4. Each button also names in Loading.sceneName the scene to go on to. The play
 * count in controllerVar decides whether the next-mode buttons pass through the story.
 */
using UnityEngine;
using Xunit;

// Job 9: the buttons at the end of a level.
public class ButtonTests
{
	public ButtonTests()
	{
		Play.Level("TouchFly");
		GameController.score = 500;
		GameController.giftCount = 9;
		GameController.lives = 0;
		GameController.LevelSanta = 3;
		AllGameController.timeForPlay = 200;
		controllerVar.countState = 7;
		controllerVar.countPlayTime = 1;
	}

	static void AssertReset(int mode = 1)
	{
		Assert.Equal(0, GameController.score);
		Assert.Equal(0, GameController.giftCount);
		Assert.Equal(1, GameController.lives);
		Assert.Equal(mode, GameController.SantaMode);
		Assert.Equal(100f, AllGameController.timeForPlay);
		// Index 4 in the host's build list is the Loading scene.
		Assert.Equal(4, Application.levelAsked);
	}

	[Theory]
	[InlineData("Reload", 1, "SantaRun", 2)]
	[InlineData("RelaodFly", 2, "TouchFly", 5)]
	[InlineData("ReloadDive", 3, "SantaDive", 7)]
	public void ReloadStartsTheSameModeAgain(string button, int mode, string level, int state)
	{
		ReloadLavel reload = Scenes.buttonReload.GetComponent<ReloadLavel>();
		reload.GetType().GetMethod(button).Invoke(reload, null);
		AssertReset(mode);
		Assert.Equal(1f, GameController.LevelSanta);
		Assert.Equal(level, Loading.sceneName);
		Assert.Equal(state, controllerVar.countState);
		// With three plays counted, a second press must leave countState as the test set it.
		controllerVar.countPlayTime = 3;
		controllerVar.countState = 9;
		reload.GetType().GetMethod(button).Invoke(reload, null);
		Assert.Equal(9, controllerVar.countState);
	}

	[Fact]
	public void HomeGoesBackToTheMenu()
	{
		Time.timeScale = 0;
		Scenes.buttonHome.GetComponent<HomeLoader>().HomeLoad();
		AssertReset();
		Assert.Equal("Menu", Loading.sceneName);
		Assert.Equal(0, controllerVar.countState + controllerVar.countPlayTime);
		Assert.Equal(1f, Time.timeScale);
	}

	[Theory]
	[InlineData("GoSantaRun", 1, "SantaRun")]
	[InlineData("GoSantaFly", 2, "TouchFly")]
	[InlineData("GoSantaDive", 3, "SantaDive")]
	public void NextModeGoesThroughTheStoryUntilThreePlays(string button, int mode, string level)
	{
		GameController.TimeTheEnd = GameController.AriveHome = true;
		GameController.timePluse = 80;
		Resum next = Scenes.buttonPlayNext.GetComponent<Resum>();
		next.GetType().GetMethod(button).Invoke(next, null);
		Assert.Equal(mode, GameController.SantaMode);
		Assert.Equal("Story", Loading.sceneName);
		Assert.False(GameController.TimeTheEnd || GameController.AriveHome);
		Assert.Equal(0, GameController.timePluse);
		// Once three plays are counted, the button skips the story and names the level itself,
		// still by way of Loading.
		controllerVar.countPlayTime = 3;
		next.GetType().GetMethod(button).Invoke(next, null);
		Assert.Equal(level, Loading.sceneName);
		Assert.Equal(4, Application.levelAsked);
	}

	[Fact]
	public void ButtonControllerAsksForTheFlyAndRunLevels()
	{
		ButtonController buttons = Play.Get<ButtonController>("ButtonController");
		buttons.PauseGoFly();
		// Indices 2 and 3 in the host's build list are TouchFly and SantaRun.
		Assert.Equal(2, Application.levelAsked);
		buttons.LoadSanatRun();
		Assert.Equal(3, Application.levelAsked);
	}
}
