/*
 * Exercises the SantaRun level and PlayerRun.PickObject. xUnit builds a new instance for each
 * test, so the constructor reloads the level, runs four frames and looks up Santa and the road
 * spawner every time. The tests cover jumping and landing, frame-rate independence, falling off
 * the road's end, road creation, gift points, reaching the house and picking objects under a
 * screen point.
 */
using UnityEngine;
using Xunit;

// Job 4: the SantaRun level, and job 11: PlayerRun.PickObject.
public class SantaRunTests
{
	readonly Transform santa;
	readonly WaySpanser ways;

	public SantaRunTests()
	{
		Play.Level("SantaRun");
		Play.Frames(4);
		santa = GameObject.Find("Player").transform;
		ways = Play.Get<WaySpanser>("WaySpanser");
	}

	[Fact]
	public void ATapJumpsTowardColliderDownAndSantaLandsToJumpAgain()
	{
		float ground = santa.position.y;
		// oneClick is 1 before a tap. The loop below waits up to 40 frames for it to return to 1,
		// after which Santa must be back on the ground to one decimal and able to jump again.
		Assert.Equal(1, PlayerRun.oneClick);
		Input.PressMouse();
		Play.Frames(1);
		Assert.True(PlayerRun.isJump);
		Play.Frames(7);
		Assert.True(santa.position.y > ground + 2);
		for (int i = 0; i < 40 && PlayerRun.oneClick != 1; i++)
			Play.Frames(1);
		Assert.False(PlayerRun.isJump || ColliderDown.isDown);
		Assert.Equal(ground, santa.position.y, 1);
		Input.PressMouse();
		Play.Frames(1);
		Assert.True(PlayerRun.isJump);
	}

	[Fact]
	public void SantaRunsAsFarInALongFrameAsInTheFramesItTakesTheTime()
	{
		float x = santa.position.x;
		Play.Frames(1);
		float step = santa.position.x - x;
		Time.timeScale = 2;
		Play.Frames(1);
		Assert.NotEqual(0f, step);
		// One step at scale 1 plus two at scale 2 gives three steps in total.
		Assert.Equal(x + 3 * step, santa.position.x, 3);
	}

	[Fact]
	public void RunningPastTheRoadsEndSantaFallsAndTheGameEnds()
	{
		// Up to 200 frames for Santa to run off the road's end. The game must then be over with
		// Santa at or below -20 and the panel shown at full scale, and one frame later both Home
		// and Reload are active.
		for (int i = 0; i < 200 && !GameController.IsGameOver; i++)
			Play.Frames(1);
		Assert.True(GameController.IsGameOver);
		Assert.True(santa.position.y <= -20);
		Assert.True(Scenes.gameOverPanel.GetComponent<UIPanel>().shown);
		Assert.Equal(1f, Scenes.gameOverPanel.transform.localScale.x);
		Play.Frames(1);
		Assert.True(Scenes.buttonHome.active && Scenes.buttonReload.active);
	}

	[Fact]
	public void ARoadLeavingTheSpawnerMakesTheNextRoad()
	{
		Assert.Null(ways.ob1);
		// ob1 stays null until a road leaves the spawner; within 80 frames it must exist, under a
		// head road more than 20 units ahead of Santa.
		for (int i = 0; i < 80 && ways.ob1 == null; i++)
			Play.Frames(1);
		Assert.NotNull(ways.ob1);
		Transform head = ways.ob1.parent;
		Assert.True(head.GetComponent<WayStatuse>().IsHead);
		Assert.True(head.position.x > santa.position.x + 20);
	}

	[Fact]
	public void AGiftMetAddsItsPoints()
	{
		Play.Meet(Play.Get<SpawnserItem>("SpawnserItem").GiftBlue, 2);
		Play.Frames(2);
		Assert.Equal(10, GameController.score);
		Assert.Equal(1, GameController.giftCount);
	}

	[Fact]
	public void TheHouseEndsTheLevelAsReached()
	{
		Play.Meet(ways.HouseTr, 0);
		Play.Frames(2);
		// Reaching the house sets both success and TimeTheEnd and shows Play Next instead of Home.
		Assert.True(GameController.IsGameSucsec && GameController.TimeTheEnd);
		Assert.False(GameController.IsGameOver);
		Assert.True(Scenes.buttonPlayNext.active && !Scenes.buttonHome.active);
	}

	[Fact]
	public void PickObjectFindsWhatIsUnderAScreenPoint()
	{
		Camera view = Camera.main;
		// The viewport point (0.25, 0.5) at depth 11 maps to pixel (width/4, height/2), so picking
		// there must return the gift, while 95% of the height returns nothing.
		Vector3 at = view.ViewportToWorldPoint(new Vector3(0.25f, 0.5f, 11));
		Transform gift = (Transform)Object.Instantiate(Play.Get<SpawnserItem>("SpawnserItem").GiftBlue, at, Quaternion.identity);
		Assert.Same(gift.gameObject, PlayerRun.PickObject(new Vector2(view.pixelWidth / 4, view.pixelHeight / 2)));
		Assert.Null(PlayerRun.PickObject(new Vector2(view.pixelWidth / 4, view.pixelHeight * 0.95f)));
	}
}
