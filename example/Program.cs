using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds each scene's objects in code, as the scene would with its inspector values,
/// and plays one frame per line of standard input.
/// </summary>
public static class Program
{
	public const float Step = 0.25f;
	static string loaded;

	static void Main()
	{
		Load("mainMenu");
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null)
			Console.WriteLine(Frame(line));
	}

	static AudioClip Clip(string name) => new AudioClip { name = name };

	static T Trigger<T>(string name) where T : Component, new()
	{
		var trigger = new GameObject(name);
		trigger.AddComponent<Collider>();
		return trigger.AddComponent<T>();
	}

	/// <summary>Clears the last scene's objects, builds the named one's, then sends them Awake and Start.</summary>
	public static void Load(string level)
	{
		loaded = Application.loadedLevelName = level;
		GameObject.scene.Clear();
		switch (level)
		{
			case "mainMenu":
				new GameObject("start").AddComponent<startGame>();
				new GameObject("uitleg").AddComponent<startToUitleg>();
				new GameObject("exit").AddComponent<exitApplication>();
				break;
			case "uitleg":
				new GameObject("back").AddComponent<uitlegToStart>();
				break;
			case "Game":
				var player = new GameObject("Player");
				player.transform.position = new Vector3(-2.2f, 0.5f, 6.1f);
				player.AddComponent<Rigidbody>();
				player.AddComponent<AudioSource>();
				player.AddComponent<Collider>();
				var move = player.AddComponent<EasyMove>();
				move.playerAnimation = player.AddComponent<Animation>();
				move.jumpSound = Clip("jumpSound");
				var camera = new GameObject("Main Camera");
				camera.transform.position = new Vector3(-2.2f, 4f, -5f);
				camera.AddComponent<Camera>();
				var follow = camera.AddComponent<CameraScript>();
				follow.player = player;
				follow.colliding = Trigger<FalltoMineScript>("mine").gameObject;
				Trigger<checkPoint>("checkpoint");
				Trigger<Death>("death");
				var fall = Trigger<FallDeath>("fall");
				fall.fallSound = Clip("fallSound");
				fall.gameObject.AddComponent<AudioSource>();
				Trigger<FalseDeath>("falseDeath");
				Trigger<GoalCollider>("goal");
				new GameObject("background").AddComponent<BackgroundParalax>();
				break;
			case "WinScreen":
				var screen = new GameObject("winScreen");
				screen.AddComponent<AudioSource>();
				screen.AddComponent<EndScreen>().winSound = Clip("winSound");
				break;
		}
		foreach (var message in new[] { "Awake", "Start" })
			foreach (var g in GameObject.scene.ToArray())
				g.SendMessage(message);
	}

	/// <summary>
	/// Plays one frame: the KeyCode names in the line are the keys held, each Object.Message is sent, then Update
	/// goes to every object and Time advances; a scene that was asked for loads. Returns what the frame shows.
	/// </summary>
	public static string Frame(string line)
	{
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Input.SetKeys(words.Where(w => Enum.IsDefined(typeof(KeyCode), w)).Select(Enum.Parse<KeyCode>).ToArray());
		AudioSource.played.Clear();
		var player = GameObject.Find("Player");
		foreach (var word in words.Where(w => w.Contains('.')))
		{
			var (target, message) = (word.Remove(word.IndexOf('.')), word.Substring(word.IndexOf('.') + 1));
			object value = null;
			if (message.StartsWith("OnTrigger"))
				value = player?.GetComponent<Collider>();
			else if (message.StartsWith("OnCollision"))
				value = new Collision { contacts = new[] { new ContactPoint { normal = Vector3.up } } };
			GameObject.Find(target)?.SendMessage(message, value);
		}
		Time.deltaTime = Step;
		foreach (var g in GameObject.scene.ToArray())
			g.SendMessage("Update");
		Time.realtimeSinceStartup += Step;
		if (Application.loadedLevelName != loaded)
			Load(Application.loadedLevelName);
		player = GameObject.Find("Player");
		return $"{loaded} player {player?.transform.position} anim {player?.GetComponent<Animation>().playing}"
			+ $" camera {Camera.main?.transform.position} sounds {string.Join(",", AudioSource.played.Select(c => c.name))}";
	}
}
