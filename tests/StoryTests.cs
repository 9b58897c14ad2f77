/*
 * Covers the story pages and the loading screen. Story sets the mode and story state, zeroes the
 * play count, loads the Story scene and runs one frame. Tapping through the last page or skipping
 * requests level 4, stores the mode's level in Loading.sceneName and advances countState. The
 * loading theory sets mode, level and play count, then checks which pictures and texts are enabled
 * and that the stored scene is requested.
 */
using UnityEngine;
using Xunit;

// Job 2: the story pages, and job 3: the loading screen.
public class StoryTests
{
	static santaStory Story(int mode, int state)
	{
		GameController.SantaMode = mode;
		// The start state picks the first page: 0 shows page 1, 2 shows page 3 and 5 shows page 6.
		controllerVar.countState = state;
		controllerVar.countPlayTime = 0;
		Play.Load("Story");
		Play.Frames(1);
		return Play.Get<santaStory>("Story");
	}

	[Fact]
	public void RunTapsThroughItsPagesToTheLevel()
	{
		santaStory story = Story(1, 0);
		Assert.Equal("story page 1", Play.Picture(story.storyObj));
		// Opening the story raises the play count from 0 to 1.
		Assert.Equal(1, controllerVar.countPlayTime);
		Assert.True(story.skipObj1.active && story.skipObj1.transform.GetChild(0).active);
		Assert.False(story.skipObj2.active);
		story.cmdTouchNext();
		Assert.Equal("story page 2", Play.Picture(story.storyObj));
		Assert.Null(Application.levelAsked);
		story.cmdTouchNext();
		// Run has two pages, so the second tap ends it, moving the state from 0 to 2.
		Assert.Equal(4, Application.levelAsked);
		Assert.Equal("SantaRun", Loading.sceneName);
		Assert.Equal(2, controllerVar.countState);
	}

	[Fact]
	public void FlyNeedsTwoPagesBeforeItsLevel()
	{
		santaStory story = Story(2, 2);
		Assert.Equal("story page 3", Play.Picture(story.storyObj));
		story.cmdTouchNext();
		story.cmdTouchNext();
		Assert.Equal("story page 5", Play.Picture(story.storyObj));
		Assert.Null(Application.levelAsked);
		story.cmdTouchNext();
		Assert.Equal("TouchFly", Loading.sceneName);
		// Fly moves from page 3 through 5 and the state from 2 to 5.
		Assert.Equal(5, controllerVar.countState);
	}

	[Fact]
	public void DiveIsLaidOutUprightWithItsOwnSkip()
	{
		santaStory story = Story(3, 5);
		Assert.Equal("story page 6", Play.Picture(story.storyObj));
		// Dive's page is turned 90 degrees about z and uses skipObj2; three taps take the state
		// from 5 to 8.
		Assert.Equal(90f, story.storyObj.transform.eulerAngles.z, 2);
		Assert.True(story.skipObj2.active && story.skipObj2.transform.GetChild(0).active);
		Assert.False(story.skipObj1.active);
		story.cmdTouchNext();
		story.cmdTouchNext();
		story.cmdTouchNext();
		Assert.Equal("SantaDive", Loading.sceneName);
		Assert.Equal(8, controllerVar.countState);
	}

	[Theory]
	[InlineData(1, "SantaRun", 2)]
	[InlineData(2, "TouchFly", 5)]
	[InlineData(3, "SantaDive", 7)]
	public void SkipGoesToTheModesLevel(int mode, string level, int state)
	{
		// The start states 0, 2 and 4 come from mode*2-2. Skip sets 2, 5 and 7, so skipping the
		// dive story leaves 7, not the 8 that tapping through leaves.
		Story(mode, mode * 2 - 2).cmdSkip();
		Assert.Equal(level, Loading.sceneName);
		Assert.Equal(state, controllerVar.countState);
		Assert.Equal(4, Application.levelAsked);
	}

	// Which of the horizontal picture, vertical picture and their texts the loading screen shows.
	[Theory]
	[InlineData(3, 3, 1, "V", 4)]
	[InlineData(3, 1, 1, "HT", 1)]
	[InlineData(1, 3, 1, "H", 3)]
	[InlineData(1, 3, 2, "VT", 3)]
	[InlineData(2, 4, 1, "H", 4)]
	[InlineData(1, 1, 2, "H", 1)]
	public void LoadingPicksItsPictureThenLoadsTheLevel(int mode, int plays, int level, string shown, int playsAfter)
	{
		// Traced rows: mode 3 with 3 plays shows only the vertical picture and raises the count to
		// 4, while mode 1 with 3 plays shows the horizontal picture at level 1 but vertical
		// picture and text at level 2.
		GameController.SantaMode = mode;
		GameController.LevelSanta = level;
		controllerVar.countPlayTime = plays;
		Loading.sceneName = "SantaDive";
		Play.Load("Loading");
		Play.Frames(1);
		Loading loading = Play.Get<Loading>("Loading");
		// The letters H, T, V, T come in that order, so "HT" means the horizontal picture with its
		// text and "VT" the vertical picture with its text.
		string seen = (loading.loadingHor.renderer.enabled ? "H" : "") + (loading.fontHor.renderer.enabled ? "T" : "")
			+ (loading.loadingVer.renderer.enabled ? "V" : "") + (loading.fontVer.renderer.enabled ? "T" : "");
		Assert.Equal(shown, seen);
		Assert.Equal(playsAfter, controllerVar.countPlayTime);
		Assert.Equal("SantaDive", Application.levelAsked);
	}
}
