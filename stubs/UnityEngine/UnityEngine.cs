// A plain stand-in for the Unity engine, not the engine: the members the scripts in src/ call, plus the few
// that the host (example/ and the tests) needs to drive them. No physics, audio or rendering is simulated.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Num = System.Numerics;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
	}

	public class GameObject : Object
	{
		/// <summary>The loaded scene's objects; the host lists and clears them.</summary>
		public static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public GameObject gameObject => this;

		public static GameObject Find(string name) => scene.Find(g => g.name == name);

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		/// <summary>Calls the method, public or private, on each component that has it, passing value where it takes one.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToArray())
			{
				var method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public AudioSource audio => gameObject.GetComponent<AudioSource>();
		public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Debug.Log(message);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 eulerAngles { set => rotation = Quaternion.Euler(value.x, value.y, value.z); }

		/// <summary>Moves in local space: the rotation applies.</summary>
		public void Translate(Vector3 translation) => position += rotation * translation;
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up => new Vector3(0, 1, 0);
		internal Num.Vector3 numeric => new Num.Vector3(x, y, z);

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

		/// <summary>In degrees.</summary>
		public static float Angle(Vector3 from, Vector3 to)
		{
			float cos = Num.Vector3.Dot(Num.Vector3.Normalize(from.numeric), Num.Vector3.Normalize(to.numeric));
			return MathF.Acos(Math.Clamp(cos, -1f, 1f)) * 180f / MathF.PI;
		}

		public override string ToString() => FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
	}

	public record struct Vector2(float x, float y)
	{
		public static Vector2 right => new Vector2(1, 0);

		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public record struct Quaternion(Num.Quaternion value)
	{
		const float Deg2Rad = MathF.PI / 180f;
		public static Quaternion identity => new Quaternion(Num.Quaternion.Identity);

		/// <summary>Degrees, applied about z, then x, then y.</summary>
		public static Quaternion Euler(float x, float y, float z) =>
			new Quaternion(Num.Quaternion.CreateFromYawPitchRoll(y * Deg2Rad, x * Deg2Rad, z * Deg2Rad));

		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			var rotated = Num.Vector3.Transform(point.numeric, rotation.value);
			return new Vector3(rotated.X, rotated.Y, rotated.Z);
		}
	}

	public static class Mathf
	{
		public static float Sin(float f) => MathF.Sin(f);
	}

	/// <summary>The host advances these.</summary>
	public static class Time
	{
		public static float deltaTime, realtimeSinceStartup;
	}

	public enum KeyCode { Space, UpArrow, DownArrow, RightArrow, LeftArrow }

	public static class Input
	{
		static HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>();

		public static bool anyKey => held.Count > 0;

		public static bool GetKey(KeyCode key) => held.Contains(key);

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);

		/// <summary>The host sets the keys held in a frame; those not held in the frame before are down.</summary>
		public static void SetKeys(params KeyCode[] keys)
		{
			down = keys.Except(held).ToHashSet();
			held = keys.ToHashSet();
		}
	}

	public class Camera : Component
	{
		public static Camera main => GameObject.scene.Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null);
	}

	public static class Application
	{
		/// <summary>Set by LoadLevel; the host loads the scene it names.</summary>
		public static string loadedLevelName;
		/// <summary>Set by Quit; the host ends the program.</summary>
		public static bool quit;

		public static void LoadLevel(string name) => loadedLevelName = name;

		public static void Quit() => quit = true;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		/// <summary>The clips played, in order; the host reads and clears them.</summary>
		public static readonly List<AudioClip> played = new List<AudioClip>();

		public void PlayOneShot(AudioClip clip) => played.Add(clip);
	}

	public class Rigidbody : Component
	{
		/// <summary>The sum of the forces added.</summary>
		public Vector3 force;

		public void AddForce(float x, float y, float z) => force += new Vector3(x, y, z);
	}

	public class Animation : Component
	{
		/// <summary>The animation last played.</summary>
		public string playing;

		public void Play(string animation) => playing = animation;

		public bool IsPlaying(string animation) => playing == animation;
	}

	public class Collider : Component { }

	public class Collision
	{
		public ContactPoint[] contacts;
	}

	public struct ContactPoint
	{
		public Vector3 normal;
	}

	public class GUISkin : Object { }

	public record struct Rect(float x, float y, float width, float height);
}
