// The jobs of shared/jobs.md, each played on the scene the start builds, one line of finger script at a time.
using System.Linq;
using Xunit;

// the engine stand-in keeps one scene, so the tests take turns
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	/// <summary>
	/// xUnit builds a new instance for each test, so this field rebuilds the scene through
	/// Engine.Reset and every test starts from a fresh scene.
	/// </summary>
	readonly AppScene scene = new AppScene(1080, 1920);

	void Play (params string[] lines) {
		// Apply returns false on a line it cannot parse, and passing the line as the message names
		// the one that failed.
		foreach (string line in lines) Assert.True(scene.Apply(line), line);
	}

	void OpenSidebarBySwipe () {
		// Each line plays as one frame of 1/60 second: the finger goes down 10 pixels from the
		// left edge, travels 190 pixels right and lifts.
		Play("down 10 960", "move 200 960", "up 200 960");
	}

	string[] Following () {
		return scene.pages.Where(page => page.enabled).Select(page => page.gameObject.name).ToArray();
	}

	[Fact]
	public void LoadingCoverClearsTwoSecondsAfterStart () {
		// Wait lines run 1/60 second frames until the time has passed, so after one second the
		// cover has not played yet, and after 2.5 seconds it has.
		Play("wait 1");
		Assert.Null(scene.cover.playing);
		Play("wait 1.5");
		Assert.Equal("Loading Anim", scene.cover.playing);
	}

	[Fact]
	public void FeedScrollsWithTheFinger () {
		Play("down 500 900", "move 500 1100");
		Assert.Equal(0.2f, scene.feed.transform.position.y, 0.0001f);
	}

	[Fact]
	public void FeedSnapsBackToTheTopWhenReleasedPastIt () {
		Play("down 500 100", "move 500 1200", "up 500 1200");
		Assert.Equal(0.5f, scene.feed.transform.position.x);
		Assert.Equal(1f, scene.feed.transform.position.y);
	}

	[Fact]
	public void FeedStopsBelowItsBoundUntilReleaseThenSnapsBack () {
		// The drag goes 300 pixels down the screen, and the feed is expected to rest at -0.15
		// until the lift returns it to -0.1.
		Play("down 500 1000", "move 500 850", "move 500 700");
		Assert.Equal(-0.15f, scene.feed.transform.position.y, 0.0001f);
		Play("up 500 700");
		Assert.Equal(-0.1f, scene.feed.transform.position.y);
	}

	[Fact]
	public void SwipeFromTheLeftEdgeOpensTheSidebar () {
		Play("down 10 960", "move 200 960");
		Assert.Equal("Sidebar in", scene.sidebar.playing);
		Assert.Equal("Feed out", scene.feed.playing);
		Assert.Equal(0, scene.sidebarTexture.pixelInset.y);
	}

	[Fact]
	public void SwipeStartingAwayFromTheEdgeLeavesTheSidebar () {
		Play("down 50 960", "move 300 960");
		Assert.Null(scene.sidebar.playing);
		// a tap at the edge does not arm a later swipe from mid-screen
		Play("up 300 960", "down 10 960", "up 10 960", "down 500 960", "move 700 960");
		Assert.Null(scene.sidebar.playing);
	}

	[Fact]
	public void SwipeBackClosesTheSidebarAndStopsThePage () {
		OpenSidebarBySwipe();
		// With the sidebar at x 0, the Events button spans x 0 to 500 and y 1536 to 1686 (0.8 of
		// 1920, plus 150), so this tap opens its page before the sidebar is swiped open again.
		Play("down 200 1600", "up 200 1600");
		OpenSidebarBySwipe();
		Play("down 600 960", "move 400 960");
		Assert.Equal("Sidebar out", scene.sidebar.playing);
		Assert.Equal("Feed in", scene.feed.playing);
		Assert.Empty(Following());
	}

	[Fact]
	public void SettingsButtonOpensTheSidebar () {
		// The settings button sits at y 0.9 × 1920 = 1728 with a 200 by 150 inset, so the point
		// 100,1820 lies inside it.
		Play("down 100 1820", "up 100 1820");
		Assert.Equal("Sidebar in", scene.sidebar.playing);
	}

	[Theory]
	[InlineData(1600, "Events page")]
	[InlineData(1400, "Messages page")]
	[InlineData(1200, "Contacts page")]
	[InlineData(1000, "Gallery page")]
	[InlineData(800, "Calendar page")]
	public void EachSidebarButtonOpensItsPageOnly (int y, string page) {
		OpenSidebarBySwipe();
		// Each y falls inside one button: for example 1400 lies in 0.7 × 1920 = 1344 up to 1494,
		// the Messages button.
		Play("down 200 " + y, "up 200 " + y);
		Assert.Equal("Sidebar out", scene.sidebar.playing);
		Assert.Equal(new[] { page }, Following());
	}

	[Fact]
	public void ChosenPageSlidesWithTheMenu () {
		OpenSidebarBySwipe();
		Play("down 200 1600", "up 200 1600", "wait 0.1");
		Assert.Equal(scene.sidebar.transform.position.x + 1, scene.pages[0].transform.position.x);
		Assert.Equal(0, scene.pages[0].transform.position.y);
	}

	[Fact]
	public void PressThatSlidesPastTheTapToleranceOpensNothing () {
		OpenSidebarBySwipe();
		// Both presses travel 40 pixels between down and up, the first sideways and the second
		// upward.
		Play("down 200 1600", "up 240 1600", "down 200 1400", "move 200 1440", "up 200 1440");
		Assert.Equal("Sidebar in", scene.sidebar.playing);
		Assert.Empty(Following());
	}

	[Fact]
	public void TapBesideTheButtonsChangesNothing () {
		OpenSidebarBySwipe();
		// At x 700 the tap is beyond the buttons' 500-pixel width.
		Play("down 700 1400", "up 700 1400");
		Assert.Equal("Sidebar in", scene.sidebar.playing);
		Assert.Empty(Following());
	}

	[Fact]
	public void SidebarScrollsWithItsButtonsAndSnapsBackToTheTop () {
		Play("down 500 900", "move 500 1000");
		Assert.Equal(100, scene.sidebarTexture.pixelInset.y);
		Assert.All(scene.buttons, button => Assert.Equal(100, button.pixelInset.y));
		Play("move 500 1900", "up 500 1900");
		Assert.Equal(328, scene.sidebarTexture.pixelInset.y);
	}

	[Fact]
	public void SidebarStopsBelowZeroUntilReleaseThenSnapsBack () {
		Play("down 500 900", "move 500 800", "move 500 700");
		Assert.Equal(-100, scene.sidebarTexture.pixelInset.y);
		Play("up 500 700");
		Assert.Equal(0, scene.sidebarTexture.pixelInset.y);
	}

	[Fact]
	public void ReadoutShowsTheFeedAndTheLastPress () {
		Play("down 500 900");
		Assert.Equal(" T 0 PI 0 CS 900", scene.readout.text);
	}
}
