// A plain stand-in for the Unity engine, which cannot run here: only the members that src/ calls,
// computed for real, plus what lets a host build a scene and play frames (new GameObject,
// AddComponent, GetComponent, Application.loader, Application.Frame, Application.hasQuit).
// Animation clips are art: every clip is a blank placeholder that only keeps its state.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);
		public static implicit operator N.Vector3(Vector3 v) => new N.Vector3(v.x, v.y, v.z);
		public static implicit operator Vector3(N.Vector3 v) => new Vector3(v.X, v.Y, v.Z);
		// Degrees between the two directions, 0 to 180.
		public static float Angle(Vector3 a, Vector3 b) =>
			(float)(Math.Atan2(N.Vector3.Cross(a, b).Length(), N.Vector3.Dot(a, b)) * 180 / Math.PI);
		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}

	public record struct Color(float r, float g, float b, float a)
	{
		public static Color red => new Color(1, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
		public static Color blue => new Color(0, 0, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);
	}

	public static class Time
	{
		/// <summary>
		/// A fixed 0.02 seconds each frame, unlike Unity, where deltaTime is the measured length of
		/// the last frame.
		/// </summary>
		public const float deltaTime = 0.02f;
		public static float time;
	}

	public class Transform
	{
		public Vector3 position;
		N.Quaternion rotation = N.Quaternion.Identity;
		public Vector3 forward => N.Vector3.Transform(N.Vector3.UnitZ, rotation);
		public Vector3 up => N.Vector3.Transform(N.Vector3.UnitY, rotation);
		// Euler angles in degrees about the object's own axes, z first, then x, then y.
		public void Rotate(Vector3 e)
		{
			const float rad = MathF.PI / 180;
			rotation = N.Quaternion.Normalize(rotation * N.Quaternion.CreateFromYawPitchRoll(e.y * rad, e.x * rad, e.z * rad));
		}
		public void Translate(Vector3 t) => position = (N.Vector3)position + N.Vector3.Transform(t, rotation);
		public void LookAt(Transform target)
		{
			var d = N.Vector3.Normalize((N.Vector3)target.position - position);
			rotation = N.Quaternion.CreateFromYawPitchRoll(MathF.Atan2(d.X, d.Z), -MathF.Asin(d.Y), 0);
		}
	}

	public class Material { public Color color = Color.white; }
	public class Renderer { public Material material = new Material(); }
	public class GUIText { public string text = ""; public Material material = new Material(); }
	public class AudioSource { public float volume = 1; }
	public class AnimationState { public int layer; public float speed = 1; public bool enabled; }

	public class Animation
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		/// <summary>
		/// An unknown clip name gives a new disabled state here, unlike Unity, which returns null
		/// for a clip the component lacks.
		/// </summary>
		public AnimationState this[string name] => states.TryGetValue(name, out var s) ? s : states[name] = new AnimationState();
		public void Play(string name) => this[name].enabled = true;
		public void Stop(string name) => this[name].enabled = false;
	}

	public class GameObject
	{
		public string name;
		public Transform transform = new Transform();
		public Renderer renderer = new Renderer();
		public GUIText guiText = new GUIText();
		public AudioSource audio = new AudioSource();
		public Animation animation = new Animation();
		public GameObject(string name) { this.name = name; Application.objects.Add(this); }
		public static GameObject Find(string name) => Application.objects.Find(o => o.name == name);
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			var s = new T { gameObject = this };
			Application.scripts.Add(s);
			Application.Send(s, "Awake");
			return s;
		}
		public T GetComponent<T>() => Application.scripts.Where(s => s.gameObject == this).OfType<T>().FirstOrDefault();
	}

	public class MonoBehaviour
	{
		public GameObject gameObject;
		internal bool started;
		public Transform transform => gameObject.transform;
		public Renderer renderer => gameObject.renderer;
		public GUIText guiText => gameObject.guiText;
		public AudioSource audio => gameObject.audio;
		public Animation animation => gameObject.animation;
		public void InvokeRepeating(string method, float delay, float every) =>
			Application.invokes.Add((this, method, Time.time + delay, every));
	}

	public static class KeyCode
	{
		public const string I = "i", O = "o", P = "p", L = "l", LeftBracket = "[", RightBracket = "]";
	}

	public static class Input
	{
		public static bool GetButton(string name) => Application.held.Contains(name);
		public static bool GetButtonDown(string name) => GetButton(name) && !Application.last.Contains(name);
		/// <summary>
		/// Keys are plain strings read from the same held set as buttons, unlike Unity, where
		/// KeyCode is an enum and buttons are input settings.
		/// </summary>
		public static bool GetKey(string key) => GetButton(key);
		public static bool GetKeyDown(string key) => GetButtonDown(key);
	}

	public static class Application
	{
		public static Action<int> loader;
		public static int loadedLevel;
		public static bool hasQuit;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal static List<(MonoBehaviour s, string method, float next, float every)> invokes = new List<(MonoBehaviour, string, float, float)>();
		internal static HashSet<string> held = new HashSet<string>(), last = new HashSet<string>();
		static GameObject pointer;

		public static void Quit() => hasQuit = true;

		// Drops the current scene's objects and has the host build scene i.
		public static void LoadLevel(int i)
		{
			objects.Clear();
			scripts.Clear();
			invokes.Clear();
			pointer = null;
			loadedLevel = i;
			loader(i);
		}

		// Plays one frame with the given keys and buttons held and the given object under the pointer.
		public static void Frame(IEnumerable<string> keys, GameObject over)
		{
			last = held;
			held = new HashSet<string>(keys);
			if (over != pointer)
			{
				var left = pointer;
				pointer = over;
				Send(left, "OnMouseExit");
				Send(over, "OnMouseEnter");
			}
			// OnMouseUp goes to the object under the pointer and OnMouseDown is never sent, unlike
			// Unity, which sends OnMouseDown on press and OnMouseUp to the pressed object even off
			// it.
			if (last.Contains("Fire1") && !held.Contains("Fire1"))
				Send(over, "OnMouseUp");
			var now = scripts.ToList();
			foreach (var s in now.Where(s => !s.started))
			{
				s.started = true;
				Send(s, "Start");
			}
			foreach (var s in now)
				Send(s, "Update");
			for (int i = 0; i < invokes.Count; i++)
			{
				var v = invokes[i];
				if (v.next > Time.time)
					continue;
				v.next += v.every;
				invokes[i] = v;
				Send(v.s, v.method);
			}
			Time.time += Time.deltaTime;
		}

		static void Send(GameObject o, string message)
		{
			foreach (var s in scripts.Where(s => s.gameObject == o).ToList())
				Send(s, message);
		}

		// Unity calls a message by name, whatever its access or return type.
		internal static void Send(MonoBehaviour s, string message) =>
			s.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(s, null);
	}
}
