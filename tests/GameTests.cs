/*
 * Each test rebuilds the Game scene with Program.Load and drives it with Program.Frame lines, or
 * with SendMessage where a Collision needs a chosen normal. It then checks the player's position,
 * animation, summed Rigidbody force, the camera and the clips played. Every frame sets
 * Time.deltaTime to Program.Step (0.25), so an expected move of 7 * Step is a speed of 7 units per
 * second.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The Game scene as the example builds it, played frame by frame.</summary>
public class GameTests
{
	readonly GameObject player;
	Vector3 Position => player.transform.position;
	Animation Animation => player.GetComponent<Animation>();
	Vector3 Force => player.GetComponent<Rigidbody>().force;

	public GameTests()
	{
		// With no keys held beforehand, every key in the first frame counts as newly down.
		Input.SetKeys();
		Program.Load("Game");
		player = GameObject.Find("Player");
	}

	static void Frames(params string[] lines)
	{
		foreach (var line in lines)
			Program.Frame(line);
	}

	/// <summary>
	/// The normal leans away from up by the given degrees in the x-y plane, so Vector3.Angle to up
	/// returns them: 0 is flat ground, 90 is a wall.
	/// </summary>
	static Collision Contact(float degrees) => new Collision
	{
		contacts = new[] { new ContactPoint { normal = new Vector3(MathF.Sin(degrees * MathF.PI / 180), MathF.Cos(degrees * MathF.PI / 180), 0) } }
	};

	[Fact]
	public void WalkingIsFasterOnTheGroundAndTurnsLeft()
	{
		Frames("Player.OnCollisionStay RightArrow");
		// On the ground, one frame moves 7 × 0.25 = 1.75 to the right.
		Assert.Equal(-2.2f + 7 * Program.Step, Position.x, 3);
		Assert.True(Animation.IsPlaying("Walk"));
		Frames("Player.OnCollisionExit RightArrow");
		// Off the ground, the next frame adds only 5 × 0.25 = 1.25, so the total is 12 × Step.
		Assert.Equal(-2.2f + 12 * Program.Step, Position.x, 3);
		Frames("LeftArrow");
		// LeftArrow turns the player 180° about y and walks back one airborne step, ending at 7 ×
		// Step again.
		Assert.Equal(Quaternion.Euler(0, 180, 0), player.transform.rotation);
		Assert.Equal(-2.2f + 7 * Program.Step, Position.x, 3);
		Frames("");
		Assert.True(Animation.IsPlaying("Idle"));
	}

	[Fact]
	public void LaneStepsKeepTheirDirectionAndStopAtTheOuterLanes()
	{
		Frames("Player.OnCollisionStay");
		// Lanes lie 2 apart at z 6.1, 4.1 and 2.1. A press at an outer lane leaves z as it is, and
		// a blank frame moves nothing. After LeftArrow turns the player, UpArrow still raises z.
		var steps = new[] { ("UpArrow", 6.1f), ("DownArrow", 4.1f), ("UpArrow", 6.1f), ("DownArrow", 4.1f), ("", 4.1f), ("DownArrow", 2.1f),
			("", 2.1f), ("DownArrow", 2.1f), ("LeftArrow", 2.1f), ("UpArrow", 4.1f), ("DownArrow", 2.1f) };
		foreach (var (keys, z) in steps)
		{
			Program.Frame(keys);
			Assert.Equal(z, Position.z, 3);
		}
	}

	[Fact]
	public void JumpNeedsGroundWithinMaxSlope()
	{
		// At 90° the contact is too steep to count as ground, so Space adds no force and plays
		// nothing; 30° counts. The blank frame makes Space newly down again.
		player.SendMessage("OnCollisionStay", Contact(90));
		Frames("Space");
		Assert.Equal(default, Force);
		Assert.Empty(AudioSource.played);
		player.SendMessage("OnCollisionStay", Contact(30));
		Frames("", "Space");
		Assert.Equal(new Vector3(0, 350, 0), Force);
		Assert.True(Animation.IsPlaying("Jump"));
		Assert.Equal("jumpSound", Assert.Single(AudioSource.played).name);
		// Once off the ground, a fresh Space adds nothing, so the force stays at one jump's 350.
		Frames("Player.OnCollisionExit", "Space");
		Assert.Equal(new Vector3(0, 350, 0), Force);
	}

	[Fact]
	public void PastEightyTheKeysScrambleAndTheCameraSways()
	{
		player.transform.position = new Vector3(80, 0.5f, 6.1f);
		Frames("Player.OnCollisionStay Space");
		Assert.Equal(80 + 7 * Program.Step, Position.x, 3);
		Assert.True(Animation.IsPlaying("Drunk"));
		// Read before the frame, because Update runs before Frame advances realtimeSinceStartup.
		// Past x 80, Space walks right, DownArrow walks left, UpArrow lowers a lane, LeftArrow
		// raises one and RightArrow jumps.
		var time = Time.realtimeSinceStartup;
		Frames("DownArrow");
		Assert.Equal(80, Position.x, 3);
		Assert.Equal(Quaternion.Euler(24, 0, Mathf.Sin(time * 2) * 3), Camera.main.transform.rotation);
		Frames("UpArrow");
		Assert.Equal(4.1f, Position.z, 3);
		Frames("LeftArrow");
		Assert.Equal(6.1f, Position.z, 3);
		Frames("RightArrow");
		Assert.Equal(new Vector3(0, 350, 0), Force);
	}

	[Fact]
	public void CameraKeepsItsHeightUntilTheMineTrigger()
	{
		var camera = GameObject.Find("Main Camera").transform;
		var start = camera.position;
		// The camera follows x but keeps its own height, even 20 below, until the mine trigger
		// drops it to -9.5.
		player.transform.position = new Vector3(30, -20, 6.1f);
		Frames("");
		Assert.Equal(start with { x = 30 }, camera.position);
		Frames("mine.OnTriggerEnter");
		Assert.Equal(start with { x = 30, y = -9.5f }, camera.position);
	}

	[Fact]
	public void DeathRespawnsAtTheCheckpoint()
	{
		player.transform.position = new Vector3(40, 0.5f, 2.1f);
		Frames("checkpoint.OnTriggerEnter");
		// The checkpoint stores the player's x. Death puts the player back at that x, at 0.5 high
		// in the 6.1 lane.
		Assert.Equal(40, EasyMove.respawnX);
		player.transform.position = new Vector3(55, -3, 4.1f);
		Frames("death.OnTriggerEnter");
		Assert.Equal(new Vector3(40, 0.5f, 6.1f), Position);
		Program.Load("Game");
		// A fresh Load brings the respawn point back to the starting x of -2.2.
		Frames("death.OnTriggerEnter");
		Assert.Equal(-2.2f, GameObject.Find("Player").transform.position.x);
	}

	[Fact]
	public void FallDeathSoundsOnEntryAndRespawnsOnExit()
	{
		// Set directly, since respawnX is static.
		EasyMove.respawnX = 12;
		player.transform.position = new Vector3(20, -5, 4.1f);
		Frames("fall.OnTriggerEnter");
		// Entering only plays the sound and leaves the player in place; leaving respawns.
		Assert.Equal("fallSound", Assert.Single(AudioSource.played).name);
		Assert.Equal(20, Position.x);
		Frames("fall.OnTriggerExit");
		Assert.Equal(new Vector3(12, 0.5f, 6.1f), Position);
	}

	[Fact]
	public void FalseDeathRemovesItsOwnObject()
	{
		Frames("falseDeath.OnTriggerEnter");
		Assert.Null(GameObject.Find("falseDeath"));
		Assert.NotNull(GameObject.Find("Player"));
	}

	[Fact]
	public void GoalLoadsTheWinScreen()
	{
		// In one frame the goal asks for WinScreen and Frame loads it. Its Awake plays winSound
		// after Frame has cleared the clip list.
		Frames("goal.OnTriggerEnter");
		Assert.Equal("WinScreen", Application.loadedLevelName);
		Assert.NotNull(GameObject.Find("winScreen").GetComponent<EndScreen>());
		Assert.Equal("winSound", Assert.Single(AudioSource.played).name);
	}
}
