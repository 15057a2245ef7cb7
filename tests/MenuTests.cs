/*
 * Button and end-screen scripts run on lone objects outside Program. A click is a direct clickTest
 * message, and the end screens get Awake and hand-set Update frames. Application.loadedLevelName
 * shows which scene each one asks for.
 */
using UnityEngine;
using Xunit;

// Keys, time, the scene and EasyMove.respawnX are static, so no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	public MenuTests()
	{
		// Static state left by the game tests is reset so only this test's objects, clips and keys
		// count. A null level name shows nothing has been asked for yet.
		GameObject.scene.Clear();
		AudioSource.played.Clear();
		Input.SetKeys();
		Application.loadedLevelName = null;
	}

	static void Click<T>() where T : Component, new()
	{
		var button = new GameObject("button");
		button.AddComponent<T>();
		button.SendMessage("clickTest");
	}

	[Fact]
	public void StartButtonLoadsGame()
	{
		Click<startGame>();
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void InstructionsGoToUitlegAndBack()
	{
		Click<startToUitleg>();
		Assert.Equal("uitleg", Application.loadedLevelName);
		Click<uitlegToStart>();
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void ExitButtonQuits()
	{
		// Set here, since the constructor does not reset it.
		Application.quit = false;
		Click<exitApplication>();
		Assert.True(Application.quit);
	}

	/// <summary>Plays the sound on Awake, then half-second frames: Space at 1.5 s loads nothing, Space at 2.5 s loads Game.</summary>
	static void SpaceRestartsAfterWait(GameObject screen, AudioClip sound)
	{
		// Added before Awake so the screen has a source to play its clip on.
		screen.AddComponent<AudioSource>();
		screen.SendMessage("Awake");
		Assert.Equal(new[] { sound }, AudioSource.played);
		Time.deltaTime = 0.5f;
		// The blank frame between the two Space frames makes Space newly down again for
		// GetKeyDown.
		var frames = new[] { new KeyCode[0], new KeyCode[0], new[] { KeyCode.Space }, new KeyCode[0], new[] { KeyCode.Space } };
		foreach (var keys in frames)
		{
			// Checked before each frame, so a load on any frame but the last fails the next check.
			Assert.Null(Application.loadedLevelName);
			Input.SetKeys(keys);
			screen.SendMessage("Update");
		}
		Assert.Equal("Game", Application.loadedLevelName);
	}

	[Fact]
	public void WinScreenRestartsAfterTwoSeconds()
	{
		var screen = new GameObject("win");
		var clip = new AudioClip { name = "winSound" };
		screen.AddComponent<EndScreen>().winSound = clip;
		SpaceRestartsAfterWait(screen, clip);
	}

	[Fact]
	public void DeathMenuRestartsAfterItsWait()
	{
		var screen = new GameObject("death");
		var clip = new AudioClip { name = "deathSound" };
		screen.AddComponent<DeathMenu>().deathSound = clip;
		SpaceRestartsAfterWait(screen, clip);
	}
}
