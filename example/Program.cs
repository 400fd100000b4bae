// The start: plays the Unity player's part. It builds the objects that the scene would hold, wires their public
// fields as the Inspector would, runs the first frame, then a frame after each line read on standard input.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Prime31;

public static class Program {

	static GameObject[] screens; // 0 - main, 1 - level, 2 - game, 3 - lose

	/// <summary>
	/// Builds the scene once, then runs each standard-input line as one command until input ends.
	/// </summary>
	public static void Main() {
		Build ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Build() {
		// Reset hides and forgets all earlier objects, pending Invokes and PlayerPrefs values, so
		// Build can be called again; GoogleIAB.ownedProducts survives it.
		Player.Reset ();
		screens = new[] { "main", "level", "game", "lose" }.Select (name => new GameObject (name + " screen")).ToArray ();
		foreach (GameObject screen in screens) {
			screen.AddComponent<Animator> ();
			// Only the main screen starts active, and Player.Frame wakes only scripts on active
			// objects, so a screen's listener wakes in the first frame after it opens.
			screen.SetActive (screen == screens [0]);
		}

		GameObject managers = new GameObject ("managers");
		managers.AddComponent<SceneActivator> ().scenes_Array = screens;
		MusicManager music = managers.AddComponent<MusicManager> ();
		music.audioSource = managers.AddComponent<AudioSource> ();
		music.sounds = new[] { "menu music", "game music", "unlock sound" }.Select (name => new AudioClip { name = name }).ToArray ();
		managers.AddComponent<Solid> ().solids_array = new[] { "circle", "heptagon", "octagon" }.Select (Hidden).ToArray ();
		managers.AddComponent<Game_state_handler> ();
		managers.AddComponent<TouchHandlerSlide> ();
		managers.AddComponent<LastScore> ();
		managers.AddComponent<CustomLocalizationText> ();
		DataManager data = managers.AddComponent<DataManager> ();
		data.game_tutorial_1 = Hidden ("tutorial");
		data.lose_icon_cup = new GameObject ("lose cup");
		data.game_icon_cup = new GameObject ("game cup");
		popup_IAP popup = managers.AddComponent<popup_IAP> ();
		popup.iapUIManager = managers.AddComponent<IAPUIManager> ();
		managers.AddComponent<GoogleIAPEventListener> ();
		popup.panel = Hidden ("popup panel");
		popup.panel.AddComponent<Animator> ();
		popup.panel.AddComponent<Image> ().enabled = false;

		screens [0].AddComponent<Listener_Buttons_main> ().buttons_array_main = Buttons (screens [0], 3);
		Listener_Buttons_level level = screens [1].AddComponent<Listener_Buttons_level> ();
		level.canvas_level_GO = screens [1];
		level.buttons_array_level = Buttons (screens [1], 4);
		Listener_Buttons_lose lose = screens [3].AddComponent<Listener_Buttons_lose> ();
		lose.canvas_lose_GO = screens [3];
		lose.buttons_array_lose = Buttons (screens [3], 5);
		// This first frame runs Awake, OnEnable and Start of the active objects' scripts in the
		// order added, so all fields above must be wired before it.
		Player.Frame ();
	}

	static GameObject Hidden(string name) {
		GameObject hidden = new GameObject (name);
		hidden.SetActive (false);
		return hidden;
	}

	static Button[] Buttons(GameObject screen, int count) {
		return Enumerable.Range (0, count).Select (i => screen.AddComponent<Button> ()).ToArray ();
	}

	// open N, score N, escape, wait S, or Script Method [number] as a button's On Click calls it; then a frame.
	public static void Run(string line) {
		// A blank line leaves no words, so words[0] throws.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words [0] == "open") {
			// Shows screen N and hides the others in index order; an N outside 0 to 3 hides all
			// four.
			for (int i = 0; i < screens.Length; i++)
				screens [i].SetActive (i == int.Parse (words [1]));
		} else if (words [0] == "score") {
			LastScore.lastScore.lastScoreGame = int.Parse (words [1]);
		} else if (words [0] == "escape") {
			Input.keyDown = KeyCode.Escape;
		} else if (words [0] == "wait") {
			// Each frame adds 0.02 s, so wait 1 runs 50 frames, one second of player time, before
			// the frame that every command ends with.
			for (int i = 0; i < float.Parse (words [1], CultureInfo.InvariantCulture) * 50; i++)
				Player.Frame ();
		} else {
			// Finds the first script of that class on any object, shown or hidden, and calls its
			// public method of that name, passing the remaining words as ints.
			MonoBehaviour script = Player.objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().First (s => s.GetType ().Name == words [0]);
			script.GetType ().GetMethod (words [1]).Invoke (script, words.Skip (2).Select (word => (object)int.Parse (word)).ToArray ());
		}
		Player.Frame ();
		// The key counts as pressed only in the frame just run.
		Input.keyDown = null;
	}
}
