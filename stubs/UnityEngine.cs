// Stand-in for the Unity engine (namespace UnityEngine), which can't run here. It holds only what the
// game's scripts, the example host and the tests call. It renders nothing: what a player would see or
// hear is printed through Debug.Log instead. Social.ReportScore stands in for the leaderboard service.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;
		internal bool kept;

		public static bool operator == (Object a, Object b)
		{
			return ReferenceEquals (a, b) || (a is null && !b) || (b is null && !a);
		}
		public static bool operator != (Object a, Object b) { return !(a == b); }
		public static implicit operator bool (Object o) { return !(o is null) && !o.destroyed; }
		public override bool Equals (object o) { return ReferenceEquals (this, o); }
		public override int GetHashCode () { return base.GetHashCode (); }

		public static Object Instantiate (Object original)
		{
			Debug.Log ("Instantiated " + original.name);
			return new GameObject (original.name + "(Clone)");
		}

		public static void Destroy (Object o)
		{
			Debug.Log ("Destroyed " + o.name);
			o.destroyed = true;
			GameObject.scene.Remove (o as GameObject);
		}

		// Passing a component keeps its whole GameObject.
		public static void DontDestroyOnLoad (Object o)
		{
			(o is Component c ? c.gameObject : o).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject> ();
		private readonly List<Component> components = new List<Component> ();
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly Transform transform;

		public GameObject (string name) : this (name, true) {}
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			if (inScene)
				scene.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
			Debug.Log ((value ? "Shown " : "Hidden ") + name);
		}

		public T GetComponent<T> () where T : Component
		{
			return (T)components.Find (c => c is T);
		}
		public Component GetComponent (string type)
		{
			return components.Find (c => c.GetType ().Name == type);
		}

		// Runs Awake, as the engine does.
		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }
		public Component AddComponent (Type type)
		{
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			c.Invoke ("Awake");
			return c;
		}

		public void SendMessage (string method, object value = null)
		{
			foreach (var c in components.ToArray ())
				c.Invoke (method, value);
		}

		// Active objects only, null when none.
		public static GameObject FindGameObjectWithTag (string tag)
		{
			return scene.Find (g => g.tag == tag && g.activeSelf);
		}
		public static GameObject FindWithTag (string tag) { return FindGameObjectWithTag (tag); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		internal object Invoke (string method, object value = null)
		{
			var m = GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return m == null ? null : m.Invoke (this, m.GetParameters ().Length == 0 ? null : new[] { value });
		}
	}

	// No parenting: an object's root is its own transform.
	public class Transform : Component
	{
		public Transform root { get { return this; } }
	}

	public class Behaviour : Component {}

	public class MonoBehaviour : Behaviour
	{
		// Runs the coroutine to its end at once; waits are not kept.
		public void StartCoroutine (string method)
		{
			var routine = (IEnumerator)Invoke (method);
			while (routine.MoveNext ()) {}
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds) {}
	}

	public static class Application
	{
		public static string loadedLevelName = "GamePlay";

		// Objects not kept by DontDestroyOnLoad go.
		public static void LoadLevel (string name)
		{
			Debug.Log ("Loaded scene " + name);
			loadedLevelName = name;
			foreach (var g in GameObject.scene.FindAll (g => !g.kept)) {
				g.destroyed = true;
				GameObject.scene.Remove (g);
			}
		}

		public static void OpenURL (string url) { Debug.Log ("Opened URL " + url); }
	}

	public static class Time
	{
		private static readonly Stopwatch clock = Stopwatch.StartNew ();
		public static float time { get { return (float)clock.Elapsed.TotalSeconds; } }
		public static float timeScale = 1;
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	// Prefabs are not shipped: a blank placeholder named by the path, outside the scene.
	public static class Resources
	{
		public static Object Load (string path) { return new GameObject (path, false); }
	}

	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, object> prefs = new Dictionary<string, object> ();
		public static int GetInt (string key, int defaultValue = 0) { return prefs.TryGetValue (key, out var v) ? (int)v : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static float GetFloat (string key, float defaultValue = 0) { return prefs.TryGetValue (key, out var v) ? (float)v : defaultValue; }
		public static void SetFloat (string key, float value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear (); }
	}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip) { Debug.Log ("Played sound " + clip.name); }
	}

	// The leaderboard is a sign-in service: this prints the report and sends nothing.
	public static class Social
	{
		public static void ReportScore (long score, string board, Action<bool> callback)
		{
			Debug.Log ("Reported score " + score + " to " + board);
			callback (true);
		}
	}

	// Nothing is drawn, so a position and a colour keep nothing.
	public struct Rect
	{
		public Rect (float x, float y, float width, float height) {}
	}

	public struct Color
	{
		public Color (float r, float g, float b, float a) {}
	}

	public enum TextAnchor { LowerRight }

	public class GUIStyleState
	{
		public Color textColor;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState ();
	}

	public class GUISkin
	{
		public GUIStyle button = new GUIStyle ();
	}

	// Each control drawn with text is printed. The host's press is the only input: GUI.Button answers true for
	// the button whose label the host set in pressed for that OnGUI pass.
	public static class GUI
	{
		public static GUISkin skin = new GUISkin ();
		public static string pressed;

		public static void Label (Rect position, string text, GUIStyle style = null)
		{
			if (text.Trim () != string.Empty)
				Debug.Log ("Label: " + text);
		}

		public static bool Button (Rect position, string text)
		{
			bool hit = text.Trim () == pressed;
			Debug.Log ((hit ? "Pressed button: " : "Button: ") + text);
			return hit;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : MonoBehaviour {}

	public class Text : MonoBehaviour
	{
		public string text {
			set { Debug.Log (gameObject.name + " reads " + value); }
		}
	}
}
