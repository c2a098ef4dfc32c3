// A stand-in for the Unity player, not Unity itself: it opens the game's scenes, runs their
// frames, prints each screen's GUI as text and takes typed clicks: a button's number or text
// clicks it, an empty line lets time pass to the next coroutine's wake-up, Quit or the end
// of input ends the game. As a built player, it runs from any folder.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Player {
	// the build's scenes, by number; scene 0 is named "start"
	static readonly string[] scenes = { "lunch", "test", "Quiz", "playQuizAgainScript", "learnAgainScript", "attributions", "aboutScript" };

	static MonoBehaviour script;
	static bool started;

	public static void Main(string[] args) {
		Launch(args);
		Print();
		string line;
		while ((line = Console.ReadLine()) != null && Step(line))
			Print();
	}

	// opens the splash, or the script that args name alone on an empty object
	public static void Launch(string[] args) {
		Time.time = 0;
		Application.quit = false;
		Application.levelToLoad = null;
		if (args.Length == 0)
			Open("splashScreenScript", true);
		else
			Open(args[0], false);
		Frame(null);
	}

	// one typed line: the frame that takes the click, then the frame that shows what it did;
	// false once the game has quit
	public static bool Step(string line) {
		line = line.Trim();
		if (line == "") {
			// Time moves only here, to the earliest wake-up and never backward; with no coroutine
			// waiting it stays put, unlike Unity's clock, which runs on every frame.
			float next = float.MaxValue;
			foreach (Coroutine coroutine in script.coroutines)
				next = Math.Min(next, coroutine.wakeUp);
			if (next != float.MaxValue)
				Time.time = Math.Max(Time.time, next);
		}
		Frame(line == "" ? null : line);
		if (!Application.quit)
			Frame(null);
		return !Application.quit;
	}

	public static void Print() {
		Console.WriteLine("== " + script.GetType().Name + " ==");
		foreach (string drawn in GUI.drawn)
			Console.WriteLine(drawn);
		Animator animator = script.GetComponent<Animator>();
		if (animator != null)
			Console.WriteLine("animator speed: " + animator.speed);
		Console.Write("> ");
	}

	static void Open(string scriptName, bool asScene) {
		GameObject gameObject = new GameObject(scriptName);
		if (asScene) {
			gameObject.AddComponent(typeof(AudioSource));
			if (scriptName == "Quiz")
				gameObject.AddComponent(typeof(Animator));
		}
		script = (MonoBehaviour)gameObject.AddComponent(typeof(lunch).Assembly.GetType(scriptName, true));
		started = false;
		if (!asScene)
			return;
		// the inspector values that the scenes give the scripts' public fields
		foreach (FieldInfo field in script.GetType().GetFields()) {
			if (field.Name == "maxNumOfImages" || field.Name == "numberOfPictures")
				field.SetValue(script, 8);
			else if (field.Name == "asset")
				field.SetValue(script, Resources.Load("attributions"));
			else if (field.Name == "splash" || field.Name == "startSplash" || field.Name == "courtesy")
				field.SetValue(script, Resources.Load(field.Name));
		}
	}

	static void Frame(string click) {
		if (!started) {
			started = true;
			Call("Start");
		}
		Call("Update");
		script.RunCoroutines();
		GUI.Begin(click);
		Call("OnGUI");
		object level = Application.levelToLoad;
		if (level != null && !Application.quit) {
			Application.levelToLoad = null;
			Open(scenes[level is int ? (int)level : "start".Equals(level) ? 0 : Array.IndexOf(scenes, level)], true);
			Frame(null);
		}
	}

	static void Call(string message) {
		MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (method != null)
			method.Invoke(script, null);
	}
}
