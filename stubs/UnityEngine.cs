// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.SceneManagement): only the members that
// the scripts call, and Player, a plain player loop that runs the scripts' frames as Unity does. No rendering.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class Component { public GameObject gameObject; }
	public class Behaviour : Component { public bool enabled = true; }
	public class TextAsset { public string text; }
	public class AudioClip { public string name; }
	public enum KeyCode { Escape }

	public class Animator : Component {
		public void SetTrigger(string name) { Debug.Log (gameObject.name + " animator: " + name); }
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public void Play() { Debug.Log ("AudioSource plays " + clip.name); }
	}

	public class MonoBehaviour : Behaviour {
		internal bool awake, started;
		public void Invoke(string methodName, float time) { Player.invokes.Add ((this, methodName, Player.time + time)); }
		// The scripts' Unity methods are private, so they are found by name.
		internal void Call(string method) {
			GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, null);
		}
	}

	public class GameObject {
		public string name;
		bool active = true;
		internal List<Component> components = new List<Component> ();
		public GameObject(string name) { this.name = name; Player.objects.Add (this); }
		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) {
			if (active == value) return;
			active = value;
			Debug.Log (name + (value ? " shown" : " hidden"));
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().Where (s => s.awake))
				script.Call (value ? "OnEnable" : "OnDisable");
		}
		public T GetComponent<T>() { return components.OfType<T> ().FirstOrDefault (); }
		public T AddComponent<T>() where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}
	}

	public static class Debug {
		public static void Log(object message) { Console.WriteLine (message); }
	}

	public static class Application {
		public static string loadedLevelName = "Game";
	}

	public static class Input {
		internal static KeyCode? keyDown;
		public static bool GetKeyDown(KeyCode key) { return keyDown == key; }
	}

	// Kept in memory for as long as the player runs.
	public static class PlayerPrefs {
		internal static Dictionary<string, int> ints = new Dictionary<string, int> ();
		public static int GetInt(string key, int defaultValue) { return ints.TryGetValue (key, out int value) ? value : defaultValue; }
		public static void SetInt(string key, int value) { ints [key] = value; }
	}

	// Reads src/Resources/<path>.txt, which the build copies beside the program.
	public static class Resources {
		public static T Load<T>(string path) where T : TextAsset, new() {
			return new T { text = File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".txt")) };
		}
	}

	public static class Player {
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<(MonoBehaviour script, string method, float time)> invokes = new List<(MonoBehaviour, string, float)> ();
		internal static float time;

		// Unloads the scene and starts the player anew.
		public static void Reset() {
			foreach (GameObject o in objects) o.SetActive (false);
			objects.Clear ();
			invokes.Clear ();
			PlayerPrefs.ints.Clear ();
			time = 0;
		}

		// One frame of 0.02 s: Awake and OnEnable, Start, Update, then the Invokes whose time has come.
		public static void Frame() {
			time += 0.02f;
			foreach (MonoBehaviour s in Scripts ().Where (s => !s.awake)) {
				s.awake = true;
				s.Call ("Awake");
				s.Call ("OnEnable");
			}
			foreach (MonoBehaviour s in Scripts ().Where (s => !s.started)) {
				s.started = true;
				s.Call ("Start");
			}
			foreach (MonoBehaviour s in Scripts ().Where (s => s.started && s.gameObject.activeSelf))
				s.Call ("Update");
			foreach (var call in invokes.Where (c => c.time <= time).ToList ()) {
				invokes.Remove (call);
				call.script.Call (call.method);
			}
		}

		static List<MonoBehaviour> Scripts() {
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
		}
	}
}

namespace UnityEngine.UI {
	public class Button : Behaviour { }
	public class Image : Behaviour { }
}

namespace UnityEngine.SceneManagement { }
