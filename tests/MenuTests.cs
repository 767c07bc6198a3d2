/*
 * Each test starts scene 0, 1 or 2 through Game.Play and clicks or types into it. It then checks
 * the printed frames for the buttons, textures, animations and ad calls that appeared, and for the
 * scene that loads last.
 */
using System.Linq;
using Xunit;
using static Game;

/// <summary>
/// What the intro, the horse menu, the level select and the ads do, each run from its scene.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// These PlayerPrefs lines unlock every level, and each value is exactly true.
	/// </summary>
	const string AllCleared = "level1cleared\ttrue\nlevel2cleared\ttrue\nlevel3cleared\ttrue\n";

	/// <summary>
	/// Levels 2 to 4 show an interstitial ad before they load, but level 1 does not. The top-left
	/// click goes home to scene 0, and Escape goes back to scene 1.
	/// </summary>
	[Theory]
	[InlineData("click 377 374", 3, false)]
	[InlineData("click 620 374", 4, true)]
	[InlineData("click 851 374", 5, true)]
	[InlineData("click 377 576", 6, true)]
	[InlineData("click 50 50", 0, false)]
	[InlineData("key Escape", 1, false)]
	public void LevelSelectLoadsEachLevelTheHomeAndTheBack(string command, int scene, bool interstitial)
	{
		string output = Play(2, "wait 0.02\nscreen\n" + command + "\n", AllCleared);
		// Substring(0, 15) keeps just the quoted button name and drops the rectangle printed after
		// it.
		Assert.Equal(new[] { "button \"level1\"", "button \"level2\"", "button \"level3\"", "button \"level4\"" }, Lines(output, "button \"level").Select(line => line.Substring(0, 15)));
		Assert.EndsWith("scene " + scene + " loaded", output.TrimEnd());
		Assert.Equal(interstitial, output.Contains("ads: AdmobVNTIS_Interstitial._showInterstitialImmediately"));
	}

	[Fact]
	public void ALevelStaysLockedUnlessItsKeyHoldsTrue()
	{
		// True differs from true in case, so level 2 draws its locked texture, and a click where
		// its button would be loads nothing.
		string output = Play(2, "wait 0.02\nscreen\nclick 620 350\nwait 0.02\n", "level1cleared\tTrue\n");
		Assert.Contains("texture \"level2Locked\"", output);
		Assert.DoesNotContain("button \"level2\"", output);
		Assert.DoesNotContain("scene 4 loaded", output);
	}

	[Fact]
	public void TheIntroSwapsHorsesAndCamerasAndLeavesBySkipOrAfter40Seconds()
	{
		// While active, Cam1 turns 10 degrees a second, from y=5 at 0.5 s to 15 at 1.5 s. By 5.1 s
		// Horse1 and Cam1 are switched off, and Cam1 stays at 50.2 from then on. The final click
		// is Skip.
		string output = Play(0, "wait 0.5\nscene\nwait 1\nscene\nwait 3.6\nscene\nwait 5\nscene\nclick 1088 576\n");
		Assert.Equal(new[] { "Horse1 active", "Horse1 active", "Horse1 inactive", "Horse1 inactive" }, Seen(output, "Horse1").Select(line => line.Substring(0, line.IndexOf(" (")).Trim()));
		Assert.EndsWith("playing jumpHorse", Seen(output, "Horse2")[2]);
		Assert.Equal(new[] { "Cam1 active (0, 0, 0) y=5", "Cam1 active (0, 0, 0) y=15", "Cam1 inactive (0, 0, 0) y=50.2", "Cam1 inactive (0, 0, 0) y=50.2" }, Seen(output, "Cam1"));
		Assert.Equal(new[] { "Cam2 inactive (0, 0, 0) y=0", "Cam2 inactive (0, 0, 0) y=0", "Cam2 active (0, 0, 0) y=359.2", "Cam2 inactive (0, 0, 0) y=310" }, Seen(output, "Cam2"));
		Assert.Equal("Cam3 active (0, 0, 0) y=0", Seen(output, "Cam3")[3]);
		Assert.Equal(new[] { "archerHorseGetOn", "idleHorseBowShoot" }, Seen(output, "Rider").Take(2).Select(line => line.Split(' ').Last()));
		Assert.EndsWith("sound click\nscene 1 loaded", output.TrimEnd());
		// With no input at all, the intro still leaves for scene 1 once 40 s have passed.
		Assert.EndsWith("scene 1 loaded", Play(0, "wait 40.1\n").TrimEnd());
	}

	[Fact]
	public void FireSendsTheDropIntoTheWaterAndTheDropIsGoneHalfASecondLater()
	{
		// The Drop object prints only in the first scene, so it is gone by the second.
		string output = Play(0, "button Fire1\nwait 1\nscene\nwait 0.5\nscene\n");
		Assert.Contains("yes water", output);
		Assert.Single(Seen(output, "Drop"));
	}

	[Fact]
	public void TheHorseMenuPlaysTheSwordsmanStopsTheHorseAndPlayLoadsLevelSelect()
	{
		// The waits add up to 38.4 s at the second-to-last scene and 38.6 s at the last. Between
		// those two scenes HorseRun switches off and HorseIdle switches on. The click at 200 250
		// is Play.
		string output = Play(1, "wait 1\nscene\nwait 2\nscene\nwait 2\nscene\nwait 3\nscene\nwait 2\nscene\nwait 2\nscene\nwait 26.4\nscene\nwait 0.2\nscene\nclick 200 250\n");
		Assert.Equal(new[] { "idle", "run", "swordStance", "shoot", "swordStrike1", "swordStrike2" }, Seen(output, "Swordsman").Take(6).Select(line => line.Split(' ').Last()));
		Assert.Equal(new[] { "active", "inactive" }, Seen(output, "HorseRun").Skip(6).Select(line => line.Split(' ')[1]));
		Assert.Equal(new[] { "inactive", "active" }, Seen(output, "HorseIdle").Skip(6).Select(line => line.Split(' ')[1]));
		Assert.EndsWith("scene 2 loaded", output.TrimEnd());
		Assert.DoesNotContain("ads:", output);
	}

	[Fact]
	public void TheAdButtonsAskTheAdStandIns()
	{
		// The first click starts the ad session and loads its module before scene 1 loads. The
		// second click asks for a rewarded video.
		string output = Play(0, "click 384 216\nclick 490 200\n");
		Assert.Contains("ads: AppTrackerAndroid.startSession YOUR_APPTRACKER_API_KEY", output);
		Assert.Contains("ads: AppTrackerAndroid.loadModule inapp\nscene 1 loaded", output);
		Assert.EndsWith("ads: UnityAdsHelper.ShowAd rewardedVideo", output.TrimEnd());
	}
}
