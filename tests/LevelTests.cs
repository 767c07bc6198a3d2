/*
 * Each test starts a level scene afresh through Game.Play, drives it with typed commands, then
 * checks the printed frames, the PlayerPrefs file left behind and the game's statics. Scenes 3 to
 * 6 hold levels 1 to 4, as the saved keys show. Five kills clear each of the first three levels
 * and six kills clear the fourth. Each clear draws a screen with two buttons, and each button
 * loads a scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Game;

/// <summary>
/// What the four levels do: shooting, the zombies and the troop, the guns and the timer, and
/// each level's cleared screen.
/// </summary>
public class LevelTests
{
	/// <summary>
	/// The two clicks hit the cleared screen's buttons. The left one reloads scene 3 and the right
	/// one loads scene 4, and in both cases the clear has already been saved to PlayerPrefs.
	/// </summary>
	[Theory]
	[InlineData("click 517 360", 3)]
	[InlineData("click 748 360", 4)]
	public void Level1IsClearedOnceNoZombieIsLeft(string command, int scene)
	{
		string output = Play(3, Kills(5) + "screen\n" + command + "\n");
		Assert.Contains("texture \"levelClear\"", output);
		Assert.Equal("level1cleared\ttrue\n", Saved);
		Assert.EndsWith("scene " + scene + " loaded", output.TrimEnd());
	}

	[Fact]
	public void ALevelIsNotClearedWhileOneZombieIsLeft()
	{
		// Four kills and one more second leave one zombie standing, so no clear screen is drawn
		// and the PlayerPrefs file stays empty.
		string output = Play(3, Kills(4) + "wait 1\nscreen\n");
		Assert.DoesNotContain("texture \"levelClear\"", output);
		Assert.Equal("", Saved);
	}

	[Fact]
	public void Level2IsClearedAndNextLoadsLevel3()
	{
		string output = Play(4, Kills(5) + "click 748 360\n");
		Assert.Equal("level2cleared\ttrue\n", Saved);
		Assert.EndsWith("scene 5 loaded", output.TrimEnd());
	}

	[Fact]
	public void Level3ClearedStopsTheTimerUnpausesAndNextLoadsLevel4()
	{
		// The click at 1164 50 pauses the game and also counts as the first touch that starts the
		// timer. The clear must stop the timer, so only the one Time label drawn before the kills
		// appears, and it must also lift the pause.
		string output = Play(5, "click 1164 50\nwait 1.1\nscreen\n" + Kills(5) + "screen\nclick 748 360\n");
		Assert.Equal(new[] { "label \"Time: 1\" 576 14.4 128 57.6" }, Lines(output, "label \"Time"));
		Assert.False(GamePlay.isPause);
		Assert.Equal("level3cleared\ttrue\n", Saved);
		Assert.Contains("ads: AdmobMIRETRA_Interstitial._showInterstitialImmediately", output);
		Assert.EndsWith("scene 6 loaded", output.TrimEnd());
	}

	[Theory]
	[InlineData("click 384 410", 6, 1)]
	[InlineData("click 896 410", 5, 0)]
	public void Level4ClearedStopsTheTimerUnpausesAndRetryRestoresTheVolume(string command, int scene, float volume)
	{
		int builds = 0;
		// change runs after every scene build. builds counts those builds, so only the first
		// build, the level itself, mutes the audio. Retry then restores the volume to 1, while the
		// other button leaves it at 0. Clearing level 4 saves the level3cleared key.
		string output = Play(6, "click 1164 50\nwait 1.1\nscreen\n" + Kills(6) + "screen\n" + command + "\n", change: () => { if (builds++ == 0) AudioListener.volume = 0; });
		Assert.Single(Lines(output, "label \"Time"));
		Assert.False(GamePlay.isPause);
		Assert.Equal("level3cleared\ttrue\n", Saved);
		Assert.Equal(volume, AudioListener.volume);
		Assert.EndsWith("scene " + scene + " loaded", output.TrimEnd());
	}

	[Fact]
	public void AShotKillsTheZombieItHitsAndNoOther()
	{
		// Zombie1 prints twice: first while its death animation plays with its pose otherwise
		// unchanged, then with the same pose. After that it prints nothing, because its body is
		// gone. The second shot then hits Zombie2 and only Zombie2.
		string output = Play(3, "button Fire1\nwait 0.1\nscene\nwait 3.2\nscene\nwait 0.2\nscene\nbutton Fire1\nwait 0.1\n");
		string[] zombie1 = Seen(output, "Zombie1");
		Assert.Equal(2, zombie1.Length);
		Assert.Equal(zombie1[1] + " playing death", zombie1[0]);
		Assert.DoesNotContain(Seen(output, "Zombie2"), line => line.Contains("death"));
		Assert.EndsWith("playing Reload", Seen(output, "gun1")[0]);
		Assert.Equal(6, Lines(output, "sound zombieAttack1").Length);
		GameObject zombie2 = GameObject.Find("Zombie2");
		Assert.True(zombie2.animation.IsPlaying("death"));
		Assert.False(zombie2.GetComponent<PatrolBehavior>().enabled);
		Assert.Equal(1, status2.counter);
	}

	[Fact]
	public void ANearZombieChasesAndAttacksWhileAFarOneKeepsPatrolling()
	{
		// Zombie1 walks from z=22 at 4 s to z=5 at 9 s, where it strikes. Two screens a frame
		// apart show the same 74 health.
		string output = Play(3, "wait 4\nscene\nwait 5\nscene\nscreen\nwait 0.02\nscreen\n");
		Assert.Equal(new[] { "Zombie1 active (0, 0, 22) y=180", "Zombie1 active (0, 0, 5) y=180 playing attack" }, Seen(output, "Zombie1"));
		Assert.Contains("sound zombieFootStep", output);
		Assert.Contains("sound playerHit1", output);
		Assert.True(Lines(output, "sound zombieAttack1").Length > 2);
		// 13 health a strike, once every 2 s, and none between strikes.
		Assert.Equal(new[] { 74f, 74f }, Health(output));
		// Zombie2 is farther off. It moves between the two scenes, but its marin component stays
		// disabled.
		string[] zombie2 = Seen(output, "Zombie2");
		Assert.NotEqual(zombie2[0], zombie2[1]);
		Assert.False(GameObject.Find("Zombie2").GetComponent<marin>().enabled);
	}

	[Fact]
	public void AChasingZombieBeyondItsActivationDistanceStaysFrozen()
	{
		// Raising Zombie5's ZombiActivation to 100 after the build keeps it still for 2 s while
		// its marin stays enabled.
		string output = Play(3, "wait 0.5\nscene\nwait 2\nscene\n", change: () => GameObject.Find("Zombie5").GetComponent<activ>().ZombiActivation = 100);
		string[] zombie5 = Seen(output, "Zombie5");
		Assert.Equal(zombie5[0], zombie5[1]);
		Assert.True(GameObject.Find("Zombie5").GetComponent<marin>().enabled);
	}

	[Fact]
	public void PauseStopsTheZombiesAndResumeStartsThem()
	{
		// Pausing at 5.5 s freezes Zombie1 for the next second. Resuming moves it again and sets
		// Time.timeScale back to 1.
		string output = Play(3, "wait 5.5\nclick 1164 50\nwait 0.1\nscene\nwait 1\nscene\nscreen\nclick 1164 50\nwait 0.1\nscene\n");
		string[] zombie1 = Seen(output, "Zombie1");
		Assert.Equal(zombie1[0], zombie1[1]);
		Assert.NotEqual(zombie1[1], zombie1[2]);
		Assert.Contains("button \"Resume\"", output);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void TheMarineTroopChasesAndAttacks()
	{
		// After 4 s the troop in scene 4 has reached (3.54, 0, 3.45). Its strike leaves 98.4
		// health on two screens a frame apart.
		string output = Play(4, "wait 4\nscene\nscreen\nwait 0.02\nscreen\n");
		Assert.StartsWith("Troop active (3.54, 0, 3.45)", Seen(output, "Troop")[0]);
		Assert.Contains("sound zombieFootStep", output);
		Assert.Equal(new[] { 98.4f, 98.4f }, Health(output));
	}

	[Fact]
	public void TheTimerStartsAtTheFirstTouchAndTheButtonsSwitchGuns()
	{
		// The img texture shows only before the first touch. The touch at 640 650 starts the
		// timer, which reads 2 after 2.1 s. The buttons at 128 216 and 128 374 switch to gun2 and
		// back to gun1.
		string output = Play(3, "wait 3\nscreen\nscene\nclick 640 650\nwait 2.1\nscreen\nclick 128 216\nscene\nclick 128 374\nscene\n");
		Assert.Single(Lines(output, "texture \"img\""));
		Assert.Equal(new[] { "label \"Time: 2\" 576 14.4 128 57.6" }, Lines(output, "label \"Time"));
		Assert.Equal(new[] { "active", "inactive", "active" }, Seen(output, "gun1").Select(line => line.Split(' ')[1]));
		Assert.Equal(new[] { "inactive", "active", "inactive" }, Seen(output, "gun2").Select(line => line.Split(' ')[1]));
	}

	[Fact]
	public void SoPlaysItsSoundWhenItStarts()
	{
		// The first frame of scene 3 already plays two zombieAttack1 sounds and prints nothing
		// else.
		Assert.Equal("scene 3 loaded\nsound zombieAttack1\nsound zombieAttack1\n", Play(3, "wait 0.02\n"));
	}
}
