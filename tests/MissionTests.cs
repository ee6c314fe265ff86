/*
 * Drives the gameplay scenes through Play and checks the event lines each command returns. These
 * include '+Name' and '-Name' as objects show and hide, plus 'pref', 'scene', 'gui', 'timeScale'
 * and 'volume' lines, along with direct reads of PlayerPrefs, FireButton statics and scene
 * objects. Most tests start through Mission, whose Play.Boot wipes prefs and statics first, so
 * every test begins from the same state. Each tap coordinate lands inside a button rectangle
 * printed in a gui line, on the layout whose full-screen Dialog spans 0,0,1000,600.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MissionTests
{
	static gameplayGUI Gui() => Play.Object("GameplayGUI").GetComponent<gameplayGUI>();

	// Loads a build scene with some saved settings, and runs until the fire control has started.
	static void Mission(int index, string pref = null, string value = null)
	{
		Play.Boot();
		// Boot deletes every pref, so the setting is written after it and before Enter, where the
		// loaded scene's first frame can read it.
		if (pref != null)
			PlayerPrefs.SetString(pref, value);
		Play.Enter(index);
		Play.Run("");
	}

	[Fact]
	public void TheOpeningHandsOverToThePlayerAndTheBulletCamera()
	{
		Play.Boot();
		var opened = Play.Enter(2);
		// Superset lets the first frame print other lines too; only these must be among them.
		Assert.Superset(new[] { "+Enemiess", "+Radar", "+soldiertargethud", "+FireButtongameobject", "-startapache", "pref Availabel_Zoom=True" }.ToHashSet(), opened.ToHashSet());
		// The Bazoka camera hands over between 1.4 and 1.5 seconds after entry, and the bullet
		// camera then stays up for at least a further second.
		Assert.DoesNotContain("-Bazoka_Camera", Play.Run("wait 1.4"));
		var handedOver = Play.Run("wait 0.1");
		Assert.Contains("-Bazoka_Camera", handedOver);
		Assert.Contains("+Bullet_Camera", handedOver);
		Assert.DoesNotContain("-Bullet_Camera", Play.Run("wait 1"));

		// The player waits for the opening on the first mission only.
		Gui().Start();
		Assert.False(Play.Object("Player").activeSelf);
		// Start is called by hand right after each load, with no frame run, so only Start decides
		// the player's visibility; index 3 is the next mission, which the kill-bar test shows by
		// unlocking Level2 from it.
		SceneManager.LoadScene(3);
		Gui().Start();
		Assert.True(Play.Object("Player").activeSelf);
	}

	[Fact]
	public void OnlyTrueBringsTheHelicopterDown()
	{
		Mission(2);
		// The pref is compared as written: lower-case true leaves the helicopter up for two
		// seconds, and only True drops the soldier at once.
		Assert.DoesNotContain("+Soldier", Play.Run("pref Destruction_Heli true", "wait 2"));
		var down = Play.Run("pref Destruction_Heli True");
		Assert.Superset(new[] { "+Soldier", "+Bullet_Hit_Sound", "-Bullet_Mov_Sound" }.ToHashSet(), down.ToHashSet());
		var soldier = Play.Object("Soldier");
		Assert.Equal(6, soldier.rigidbody.drag);
		// Traced by the waits: the Apache camera comes 1 s after the drop and the parachute at 1.5
		// s, when drag rises from 6 to 10 and RunJump plays at 1.4 speed.
		Assert.DoesNotContain("+Apache_Camera", Play.Run("wait 0.9"));
		Assert.Contains("+Apache_Camera", Play.Run("wait 0.1"));
		Assert.DoesNotContain("+Parachute", Play.Run("wait 0.4"));
		var parachute = Play.Run("wait 0.1");
		Assert.Contains("+Parachute", parachute);
		Assert.Contains("anim Soldier RunJump", parachute);
		Assert.Equal(10, soldier.rigidbody.drag);
		Assert.Equal(1.4f, soldier.animation["RunJump"].speed);
	}

	[Fact]
	public void TheRadarShowsWhileAliveUnpausedAndUnzoomedAndPlayTimeCounts()
	{
		Mission(2);
		Assert.True(Play.Object("Radar").activeSelf);
		Assert.Contains("-Radar", Play.Run("set FireButton.zoom_bool true"));
		Assert.Contains("+Radar", Play.Run("set FireButton.zoom_bool false"));
		float start = gameplayGUI.timer_game;
		Play.Run("wait 1");
		// One second of waiting adds exactly 1 to timer_game, checked to three decimals.
		Assert.Equal(start + 1, gameplayGUI.timer_game, 3);
		Assert.Contains("-Radar", Play.Run("key Escape", ""));
	}

	[Fact]
	public void PauseFreezesTheMissionUntilResumed()
	{
		Mission(2, "MusicOn", "True");
		var paused = Play.Run("key Escape");
		Assert.Superset(new[] { "gui texture Dialog 0,0,1000,600", "gui texture pause_text 467,154.8,125,39.9", "gui button resume 710,279,110,78",
			"gui button menu 230,273,92,78", "gui button restart 465,273,120,90", "timeScale 0", "volume 0", "pref PausePressed=True", "pref Pause=1" }.ToHashSet(), paused.ToHashSet());
		// Pause is cleared by hand and killed set to 4, which clears this mission; over 30 paused
		// seconds the pref is not written back, the clock holds, the opening's hand-over waits and
		// no scene load comes.
		PlayerPrefs.SetInt("Pause", 0);
		float timer = gameplayGUI.timer_game;
		var held = Play.Run("set FireButton.killed 4", "wait 30");
		Assert.Equal(0, PlayerPrefs.GetInt("Pause"));
		Assert.Equal(timer, gameplayGUI.timer_game);
		Assert.DoesNotContain("-Bazoka_Camera", held);
		Assert.DoesNotContain(held, line => line.StartsWith("scene"));

		// 760,310 lies inside the resume rectangle 710,279,110,78.
		Assert.Superset(new[] { "timeScale 1", "pref PausePressed=False" }.ToHashSet(), Play.Run("tap 760 310").ToHashSet());
		// Both countdowns go on from where they stopped: the camera hand-over 1.5 s on, and the
		// cleared mission's 25 s wait for the next scene within the following 24 s.
		Assert.Contains("-Bazoka_Camera", Play.Run("wait 1.5"));
		Assert.Contains("scene Level1_2_1", Play.Run("wait 24"));
	}

	[Theory]
	[InlineData("set FireButton.zoom_bool true")]
	[InlineData("set FireButton.gameover true")]
	[InlineData("set FireButton.levelbool true")]
	[InlineData("set FireButton.Objective_Bool true")]
	[InlineData("pref GAMEOVER False")]
	public void EscapeIsIgnoredWhile(string state)
	{
		// The GAMEOVER case shows the pref must read exactly FALSE, as Start writes it, for Escape
		// to pause.
		Mission(2);
		Play.Run(state);
		Assert.DoesNotContain("timeScale 0", Play.Run("key Escape"));
	}

	[Fact]
	public void LeavingFromThePausePanelSavesTheStatisticsAndRestartSavesNone()
	{
		Mission(2);
		PlayerPrefs.SetInt("Total_Killed", 30);
		// 270,300 lies in the menu rectangle 230,273,92,78; leaving that way adds the 3 kills to
		// the 30 already banked, giving 33, and puts the time scale back to 1.
		Assert.Contains("scene menu", Play.Run("set FireButton.killed 3", "key Escape", "tap 270 300"));
		Assert.Equal((3, 33, 1f), (PlayerPrefs.GetInt("Killed"), PlayerPrefs.GetInt("Total_Killed"), Time.timeScale));
		Assert.True(PlayerPrefs.GetFloat("Total_Timer") > 0);

		Mission(2);
		// 525,300 hits restart at 465,273,120,90; since Boot deleted every pref, a missing
		// Total_Killed shows the restart wrote no statistics.
		Assert.Contains("scene Level1_2_0", Play.Run("set FireButton.killed 3", "key Escape", "tap 525 300"));
		Assert.DoesNotContain("Total_Killed", PlayerPrefs.all.Keys);
	}

	[Fact]
	public void AClearedMissionUnlocksTheNextAddsItsTotalsOnceAndMovesOn()
	{
		Mission(5);
		PlayerPrefs.SetInt("Total_Killed", 30);
		// Ten kills clear index 5: it unlocks Level4 and 30 + 10 banks 40.
		var cleared = Play.Run("set FireButton.killed 10");
		Assert.Superset(new[] { "-FireButtongameobject", "-Enemiess", "+Loading_canvas", "pref Level4=True", "pref Total_Killed=40", "pref LevelClear=1" }.ToHashSet(), cleared.ToHashSet());
		// A game over after the clear still sets GameOver but leaves Total_Killed at 40, so the
		// totals are added once.
		Play.Run("set FireButton.MAX_HEALTH 0");
		Assert.Equal((1, 40), (PlayerPrefs.GetInt("GameOver"), PlayerPrefs.GetInt("Total_Killed")));
		// The next scene loads exactly 25 seconds after the clearing frame.
		Assert.DoesNotContain(Play.Run("wait 24.9"), line => line.StartsWith("scene"));
		Assert.Contains("scene Level1_2_4", Play.Run("wait 0.1"));
		// The ten kills were the last mission's: this one starts from none.
		Assert.DoesNotContain("+Loading_canvas", Play.Run(""));
		Assert.Equal(0, PlayerPrefs.GetInt("LevelClear"));
	}

	[Theory]
	[InlineData(3, 5, null, null)]
	[InlineData(3, 6, "Level2", "Level1_2_2")]
	[InlineData(21, 17, "Level20", "menu")]
	[InlineData(22, 17, null, "menu")]
	public void EachMissionHasItsKillBar(int index, int kills, string unlocked, string next)
	{
		// Index 3 needs 6 kills, as 5 leaves it running; index 21 at 17 unlocks Level20 and
		// returns to the menu; index 22 at 17 unlocks nothing yet still ends on the menu. Only
		// keys shaped as Level plus a final digit count as unlocks.
		Mission(index);
		Play.Run($"set FireButton.killed {kills}");
		Assert.Equal(next != null, Play.Object("Loading_canvas").activeSelf);
		Assert.Equal(new[] { unlocked }.Where(key => key != null), PlayerPrefs.all.Keys.Where(key => key.StartsWith("Level") && char.IsDigit(key[^1])));
		Assert.Equal(next != null ? "scene " + next : null, Play.Run("wait 25").FirstOrDefault(line => line.StartsWith("scene")));
	}

	[Fact]
	public void GameOverStopsTheControlAndOffersMenuAndRestart()
	{
		Mission(2, "MusicOn", "True");
		// Game over mutes even with MusicOn True and moves menu to 500 and restart to 250; 560,320
		// then falls in the menu rectangle.
		var over = Play.Run("set FireButton.MAX_HEALTH 0");
		Assert.Superset(new[] { "gui texture Dialog 0,0,1000,600", "gui texture game_over_text 467,154.8,125,39.9", "gui button menu 500,273,120,90",
			"gui button restart 250,273,120,90", "pref GameOver=1", "volume 0", "-Radar" }.ToHashSet(), over.ToHashSet());
		Assert.False(Play.Object("Player").GetComponent<PlayerRelativeControl>().enabled);
		Assert.Contains("scene menu", Play.Run("tap 560 320"));

		Mission(2);
		// 300,300 hits restart; the extra frame lets the reloaded scene's Start put MAX_HEALTH
		// back to 1000 and re-enable the control.
		Assert.Contains("scene Level1_2_0", Play.Run("set FireButton.MAX_HEALTH 0", "tap 300 300"));
		Play.Run("");
		Assert.Equal(1000, FireButton.MAX_HEALTH);
		Assert.True(Play.Object("Player").GetComponent<PlayerRelativeControl>().enabled);
	}

	[Fact]
	public void StartPutsTheStaticsAndFlagsBackOnEveryLoad()
	{
		// MusicOn written as lower-case true leaves the listener at volume 0.
		Mission(2, "MusicOn", "true");
		Assert.Equal(0, AudioListener.volume);
		Play.Run("pref Destruction_Heli True", "set FireButton.Pause true", "wait 1");
		Assert.Equal(0, Time.timeScale);
		// 525,300 is inside the restart rectangle 465,273,120,90; the empty line runs the next
		// scene's first frame, whose Start resets the time scale, FireButton.Pause, the
		// Destruction_Heli, GAMEOVER and Pause prefs and the play timer.
		Play.Run("tap 525 300", "");
		Assert.Equal((1f, false, "False", "FALSE", 0), (Time.timeScale, FireButton.Pause, PlayerPrefs.GetString("Destruction_Heli"), PlayerPrefs.GetString("GAMEOVER"), PlayerPrefs.GetInt("Pause")));
		Assert.True(gameplayGUI.timer_game < 0.1f);
	}

	[Fact]
	public void AnimationEventsReachTheMission()
	{
		Play.Boot();
		// LoadScene is used instead of Enter, so no frame has run when DeactivateApache is called;
		// the empty line then lets the scene start before the events are sent.
		SceneManager.LoadScene(2);
		Gui().DeactivateApache();
		Assert.False(Play.Object("startapache").activeSelf);
		Play.Run("");
		Assert.Contains("log levelClear", Play.Run("send GameplayGUI LevelComplete"));
		Assert.Contains("log activity indicator Large", Play.Run("send GameplayGUI Load"));
		Play.Run("send GameplayGUI GameComplete");
		// gamecomplete is private, so it is read by reflection.
		Assert.True((bool)typeof(gameplayGUI).GetField("gamecomplete", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(Gui()));
	}
}
