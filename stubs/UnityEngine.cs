// Stand-in for the Unity engine (UnityEngine), which is the host and is not rebuilt here: only the
// members that the scripts and the host call. Engine, at the bottom, plays Unity's player loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>Destroys a GameObject, after t seconds of frames when t is given.</summary>
		public static void Destroy(Object obj, float t = 0f)
		{
			Engine.Destroy((GameObject)obj, t);
		}

		/// <summary>Keeps the object's root, and so its whole hierarchy, across scene loads.</summary>
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public static T FindObjectOfType<T>() where T : Component
		{
			return Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept, destroyed;
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform { get; }
		public bool activeSelf => active;
		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			active = value;
		}

		public Component AddComponent(Type componentType)
		{
			var component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);
		public Vector3 eulerAngles { get; set; }
		public Transform parent { get; private set; }
		public Transform root => parent == null ? this : parent.root;
		public int childCount => children.Count;

		public Transform GetChild(int index) => children[index];

		public void SetParent(Transform p)
		{
			parent?.children.Remove(this);
			parent = p;
			p?.children.Add(this);
		}

		/// <summary>Turns by angle degrees about an axis; angles stay within 0 to 360 as Unity shows them.</summary>
		public void Rotate(Vector3 axis, float angle)
		{
			Vector3 e = eulerAngles;
			eulerAngles = new Vector3((e.x + axis.x * angle + 360f) % 360f, (e.y + axis.y * angle + 360f) % 360f, (e.z + axis.z * angle + 360f) % 360f);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward => new Vector3(0, 0, 1);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1f)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
		public GUIStyle(string styleName) { }
	}

	public static class GUI
	{
		/// <summary>True when the click handed in by the host for this frame falls inside position.</summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			return Engine.click is (float x, float y) && x >= position.x && x < position.x + position.width && y >= position.y && y < position.y + position.height;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width = 1280, height = 720;
	}

	public static class Cursor
	{
		public static bool visible { get; set; } = true;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public class Sprite : Object { }

	public class Material : Object { }

	public class AudioClip : Object { }

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool mute, loop;

		/// <summary>Clips are blank, so only a looping source is still playing after Play.</summary>
		public bool isPlaying { get; private set; }

		public void Play()
		{
			if(!mute) Debug.Log("sound: " + clip?.name);
			isPlaying = loop;
		}

		public void PlayOneShot(AudioClip clip, float volumeScale)
		{
			if(!mute) Debug.Log("sound: " + clip?.name + " at volume " + volumeScale);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}

	/// <summary>
	/// Ints by key, 0 for a missing key, kept in a plain file (key=value lines) so the next start finds
	/// them. The file is PLAYERPREFS_PATH, else playerprefs.txt in the working folder.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, int> prefs;

		static string FilePath => Environment.GetEnvironmentVariable("PLAYERPREFS_PATH") ?? "playerprefs.txt";

		static Dictionary<string, int> Prefs => prefs ??= File.Exists(FilePath)
			? File.ReadAllLines(FilePath).Select(line => line.Split('=')).ToDictionary(pair => pair[0], pair => int.Parse(pair[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Prefs.TryGetValue(key, out int value) ? value : 0;

		public static bool HasKey(string key) => Prefs.ContainsKey(key);

		public static void SetInt(string key, int value)
		{
			Prefs[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Prefs.Clear();
			Save();
		}

		static void Save()
		{
			File.WriteAllLines(FilePath, Prefs.Select(pair => pair.Key + "=" + pair.Value));
		}
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		static NetworkReachability? reachability;

		/// <summary>The machine's network state, unless set (as a test may).</summary>
		public static NetworkReachability internetReachability
		{
			get => reachability ?? (NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable);
			set => reachability = value;
		}

		public static void LoadLevel(int index)
		{
			SceneManager.LoadScene(index);
		}

		public static void LoadLevelAsync(int index)
		{
			SceneManager.LoadScene(index);
		}
	}

	/// <summary>
	/// The stand-in's player loop: the live objects, and frames run as Unity runs them, on active
	/// objects only: Awake, then Start once, then FixedUpdate, Update and OnGUI.
	/// </summary>
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(GameObject target, float time)> timers = new List<(GameObject, float)>();

		/// <summary>A click at a screen point (origin top-left) for the next frame's OnGUI.</summary>
		public static (float x, float y)? click;

		public static IEnumerable<GameObject> Objects => objects;

		/// <summary>Destroys every object, kept ones too, for a fresh start.</summary>
		public static void Clear()
		{
			foreach(GameObject o in objects.ToList()) Remove(o);
			timers.Clear();
		}

		internal static void Destroy(GameObject target, float time)
		{
			if(time > 0) timers.Add((target, time));
			else Remove(target);
		}

		/// <summary>Destroys every object that DontDestroyOnLoad did not keep.</summary>
		internal static void Unload()
		{
			foreach(GameObject o in objects.Where(o => !o.transform.root.gameObject.kept).ToList()) Remove(o);
		}

		static void Remove(GameObject o)
		{
			o.destroyed = true;
			objects.Remove(o);
		}

		public static void Frame(float deltaTime = 0.02f)
		{
			Time.deltaTime = deltaTime;
			for(int i = timers.Count - 1; i >= 0; i--)
			{
				timers[i] = (timers[i].target, timers[i].time - deltaTime);
				if(timers[i].time <= 0)
				{
					Remove(timers[i].target);
					timers.RemoveAt(i);
				}
			}
			List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach(MonoBehaviour b in live.Where(b => !b.awoken))
			{
				b.awoken = true;
				Call(b, "Awake");
			}
			foreach(MonoBehaviour b in live)
			{
				if(!b.started && Runs(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			foreach(string step in new[] { "FixedUpdate", "Update", "OnGUI" })
			{
				foreach(MonoBehaviour b in live.Where(Runs)) Call(b, step);
			}
			click = null;
		}

		static bool Runs(MonoBehaviour b) => !b.gameObject.destroyed && b.gameObject.activeInHierarchy;

		static void Call(MonoBehaviour b, string method)
		{
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(b, null);
		}
	}
}
