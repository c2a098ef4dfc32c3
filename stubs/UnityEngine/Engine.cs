// A plain stand-in for the Unity engine, not Unity itself: objects, components,
// resources, scenes and coroutines, with only the members that the game's scripts call.
// There is no sound device: AudioSource.Play() prints the clip's name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public class Object {
		public string name { get; set; }
	}

	public class Texture : Object {}

	public class AudioClip : Object {}

	public class Font : Object {}

	public class TextAsset : Object {
		public string text { get; internal set; }
	}

	public class GameObject : Object {
		internal List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
		}

		public Component AddComponent(Type componentType) {
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component component in components) {
				if (component is T)
					return (T)component;
			}
			return null;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public AudioSource audio {
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class AudioSource : Component {
		public AudioClip clip;

		// a played clip plays until Stop(): there is no sound device to end it
		public bool isPlaying { get; private set; }

		public void Play() {
			isPlaying = clip != null;
			Console.WriteLine("played: " + (clip == null ? "" : clip.name));
		}

		public void Stop() {
			isPlaying = false;
		}
	}

	public class Animator : Component {
		public float speed;
	}

	public class Coroutine {
		internal IEnumerator routine;
		internal float wakeUp;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public class MonoBehaviour : Component {
		internal List<Coroutine> coroutines = new List<Coroutine>();

		public Coroutine StartCoroutine(IEnumerator routine) {
			Coroutine coroutine = new Coroutine { routine = routine };
			if (Resume(coroutine))
				coroutines.Add(coroutine);
			return coroutine;
		}

		// resumes the coroutines whose wait has passed, after Update(), as Unity does
		internal void RunCoroutines() {
			foreach (Coroutine coroutine in coroutines.ToArray()) {
				if (coroutine.wakeUp <= Time.time && !Resume(coroutine))
					coroutines.Remove(coroutine);
			}
		}

		static bool Resume(Coroutine coroutine) {
			if (!coroutine.routine.MoveNext())
				return false;
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			// A yield of anything but WaitForSeconds wakes at the current time, so RunCoroutines
			// in the same frame resumes it again, where Unity waits for the next frame.
			coroutine.wakeUp = Time.time + (wait == null ? 0 : wait.seconds);
			return true;
		}
	}

	// the player's clock, in seconds
	public static class Time {
		internal static float time;
	}

	public static class Resources {
		// Resources/<path>.png, .ogg or .txt in the build: the project's Assets/Resources, packed with the game
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string name = Path.GetFileName(path);
			if (File.Exists(file + ".png"))
				return new Texture { name = name };
			if (File.Exists(file + ".ogg"))
				return new AudioClip { name = name };
			if (File.Exists(file + ".txt"))
				return new TextAsset { name = name, text = File.ReadAllText(file + ".txt") };
			return null;
		}
	}

	public static class Application {
		// the scene to switch to after this frame, by number or by name
		internal static object levelToLoad;
		internal static bool quit;

		public static void LoadLevel(int index) {
			levelToLoad = index;
		}

		public static void LoadLevel(string name) {
			levelToLoad = name;
		}

		public static void Quit() {
			quit = true;
		}
	}

	public static class Screen {
		/// <summary>
		/// Fixed, where Unity gives the window's size.
		/// </summary>
		public static int width {
			get { return 1024; }
		}

		public static int height {
			get { return 768; }
		}
	}

	public static class Random {
		static System.Random random = new System.Random();

		// min included, max left out, as Unity's Random.Range for ints
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine("log: " + message);
		}
	}
}
