/*
 * Checks how the player moves and animates on the first mission by feeding key, axis and wait
 * lines to Play. After each run it reads the player's position, the clip playing on PlayerSolider
 * and the returned event lines. The expected numbers assume frames of 1/30 s, with a key or empty
 * line running one frame, so distances come out as speed × frames / 30.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests
{
	// The first mission, once the opening has shown the player and it stands on the ground.
	static GameObject Player()
	{
		Play.Scene(2);
		Play.Run("", "");
		return Play.Object("Player");
	}

	/// <summary>
	/// The clip PlayerSolider is playing after the last frame run.
	/// </summary>
	static string Clip() => Play.Object("PlayerSolider").animation.playing;

	[Fact]
	public void FTogglesTheTorch()
	{
		Player();
		Assert.Contains("+torch", Play.Run("key F"));
		// A plain frame keeps the torch on, so F toggles rather than holds.
		Assert.DoesNotContain("-torch", Play.Run(""));
		Assert.Contains("-torch", Play.Run("key F"));
	}

	[Fact]
	public void NZoomsOnOddPressesOnly()
	{
		Player();
		var zoomed = Play.Run("key N");
		Assert.Contains("fov camera 3", zoomed);
		Assert.Contains("gui texture Scope 0,0,1000,600", zoomed);
		// The frame after zooming leaves the field of view alone; the second N sets it back to 60
		// and the scope is no longer drawn.
		Assert.DoesNotContain(Play.Run(""), line => line.StartsWith("fov"));
		Assert.Contains("fov camera 60", Play.Run("key N"));
		Assert.DoesNotContain(GUI.drawn, draw => draw.name == "Scope");
	}

	[Fact]
	public void SpaceCyclesTheGuns()
	{
		Player();
		string Shown() => string.Join(",", Enumerable.Range(0, 3).Where(i => Play.Object("gun" + i).activeSelf));
		Assert.Equal("0", Shown());
		// Each Space shows the next gun, wrapping from gun2 back to gun0.
		Assert.Equal(new[] { "1", "2", "0" }, new[] { "key Space", "key Space", "key Space" }.Select(line => { Play.Run(line); return Shown(); }));
	}

	[Fact]
	public void EnemyCountCoversActiveEnemiesAndEveryHelicopter()
	{
		Player();
		var counted = Play.Run("");
		Assert.Contains("log 4", counted);
		Assert.Equal(4, PlayerPrefs.GetInt("KilledEnemy"));
		Play.Object("enemy0").SetActive(false);
		// Hiding enemy0 and the chopper drops the count by one only, since a helicopter is counted
		// whether or not it is active.
		Play.Object("chopper").SetActive(false);
		Assert.Contains("log 3", Play.Run(""));
		Play.Run("set FireButton.killed 4");
		Assert.Contains("log 1", Play.Run(""));
	}

	[Theory]
	[InlineData("Vertical", 1, false, false, 0, 0, 3.5, "runPlayerForwAnim")]
	[InlineData("Vertical", 1, false, true, 0, 0, 3.5, "runPlayerAimForwAnim")]
	[InlineData("Vertical", -0.5, false, false, 0, 0, -1.25, "runPlayerBackAnim")]
	[InlineData("Vertical", -1, false, true, 0, 0, -2.5, "runPlayerAimBackAnim")]
	[InlineData("Horizontal", 1, false, false, 3, 0, 0, "runPlayerAimRightAnim")]
	[InlineData("Horizontal", -1, false, true, -3, 0, 0, "runPlayerAimLeftAnim")]
	[InlineData("Vertical", 1, true, false, 0, 0, 1.25, "runPlayerForwAnim_Crouch")]
	[InlineData("Vertical", -1, true, true, 0, 0, -0.8, "runPlayerAimBackAnim_Crouch")]
	[InlineData("Horizontal", 1, true, false, 1, 0, 0, "runPlayerAimRightAnim_Crouch")]
	[InlineData("Horizontal", -1, true, true, -1, 0, 0, "runPlayerAimLeftAnim_Crouch")]
	[InlineData("Vertical", 0, false, false, 0, 0, 0, "idlePlayerAnim")]
	[InlineData("Vertical", 0, true, false, 0, 0, 0, "idlePlayerAnim_Crouch")]
	public void TheStickMovesAndAnimatesForEachDirection(string axis, float value, bool crouch, bool aim, float x, float y, float z, string clip)
	{
		// The axis line runs one frame and wait 1 thirty more, so forward at 3.5 covers 3.5 × 31 /
		// 30 ≈ 3.617. Half back stick gives -1.25, so back speed is 2.5; crouching cuts forward to
		// 1.25 and sideways from 3 to 1; in the standing rows aiming changes the clip, not the
		// speed.
		var player = Player();
		if (crouch)
			Play.Run("key C");
		FireButton.aimSelected = aim;
		var start = player.transform.position;
		Play.Run($"axis {axis} {value}", "wait 1");
		var moved = player.transform.position - start;
		Assert.Equal(x * 31 / 30, moved.x, 2);
		Assert.Equal(y, moved.y, 2);
		Assert.Equal(z * 31 / 30, moved.z, 2);
		Assert.Equal(clip, Clip());
	}

	[Fact]
	public void CrouchChangesSpeedFromTheNextFrame()
	{
		var player = Player();
		Input.SetAxis("Vertical", 1);
		float before = player.transform.position.z;
		Play.Run("key C");
		// The frame that presses C still moves at standing speed, 3.5/30, though the crouch clip
		// already plays; the next frame uses 1.25/30.
		Assert.Equal(3.5f / 30, player.transform.position.z - before, 3);
		Assert.Equal("runPlayerForwAnim_Crouch", Clip());
		before = player.transform.position.z;
		Play.Run("");
		Assert.Equal(1.25f / 30, player.transform.position.z - before, 3);
		Play.Run("key C", "");
		Assert.Equal("runPlayerForwAnim", Clip());
	}

	[Fact]
	public void OffAndroidOnlyTheIdleBranchRuns()
	{
		var player = Player();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Play.Run("axis Vertical 1", "wait 1");
		// The platform is put back before the asserts, so a failing assert leaves later tests on
		// Android; z staying at 0 shows the stick was ignored.
		Application.platform = RuntimePlatform.Android;
		Assert.Equal(0, player.transform.position.z);
		Assert.Equal("idlePlayerAnim", Clip());
	}

	[Fact]
	public void InTheAirGravityBuildsMotionIsDampedAndThePivotEasesBack()
	{
		var player = Player();
		var pivot = Play.Object("cameraPivot").transform;
		float Drop()
		{
			float height = player.transform.position.y;
			Play.Run("");
			return height - player.transform.position.y;
		}
		// The frame that leaves the ground still moves as on it; the next is the first in the air.
		void Lift()
		{
			player.transform.position = new Vector3(0, 10, 0);
			Play.Run("");
		}
		Input.SetAxis("Vertical", 1);
		Lift();
		float start = player.transform.position.z;
		float first = Drop();
		// The first fall is (9.81/30 + 9.81)/30 ≈ 0.338, and in the air the player moves forward
		// at a quarter of 3.5 per second; later frames fall further, and the pivot swings below
		// -0.05 in z.
		Assert.Equal((9.81f / 30 + 9.81f) / 30, first, 4);
		Assert.Equal(3.5f * 0.25f / 30, player.transform.position.z - start, 4);
		Assert.True(Drop() > first);
		Assert.True(pivot.localPosition.z < -0.05f);
		Play.Run("wait 3");
		// Three seconds is enough to land, and by then the pivot has eased back to within 0.01 of
		// zero.
		Assert.True(player.GetComponent<CharacterController>().isGrounded);
		Assert.True(pivot.localPosition.z > -0.01f);
		// Landing cleared the fall's speed: a new fall starts as slowly as the first.
		Lift();
		Assert.Equal(first, Drop(), 4);
	}

	[Fact]
	public void FlagsDeathAndEndOfGameStopTheControl()
	{
		var player = Player();
		var start = player.transform.position;
		// With dontPlayIdleAnimation set, neither stick direction moves the player.
		FireButton.dontPlayIdleAnimation = true;
		foreach (var stick in new[] { "axis Vertical 1", "axis Vertical -1" })
		{
			Play.Run(stick, "wait 0.5");
			Assert.Equal(start.z, player.transform.position.z, 4);
		}
		FireButton.dontPlayIdleAnimation = false;
		// No frame runs after the flag is cleared, so the clip read is the one the held frames
		// left.
		Assert.Equal("idlePlayerAnim", Clip());

		FireButton.fireSelected = true;
		Play.Run("axis Vertical 1", "wait 0.5");
		FireButton.fireSelected = false;
		Assert.Equal(start.z, player.transform.position.z, 4);
		Assert.Equal("idlePlayerAnim", Clip());

		// The wait runs with the stick still forward; after MAX_HEALTH 0 the player stays where it
		// stopped.
		Play.Run("wait 0.5", "set FireButton.MAX_HEALTH 0");
		float stopped = player.transform.position.z;
		Play.Run("wait 0.5");
		Assert.Equal(stopped, player.transform.position.z);
		Assert.Equal("idlePlayerAnim", Clip());

		var control = player.GetComponent<PlayerRelativeControl>();
		// OnEndGame disables the component outright.
		control.OnEndGame();
		Assert.False(control.enabled);
	}
}
