using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game through the host's scenes, as a user does.
static class Game {
	// The game's statics as first loaded, put back before each game, as a new start of the app would.
	static readonly List<(FieldInfo field, object value)> statics = typeof (PlayOnePlay).Assembly.GetTypes ()
		.SelectMany (t => t.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where (f => !f.IsLiteral && !f.IsInitOnly).Select (f => (f, f.GetValue (null))).ToList ();

	// A new start: the menu, scene 0, running.
	public static void Start () {
		foreach ((FieldInfo field, object value) in statics) field.SetValue (null, value);
		Player.Reset ();
		Scenes.Register ();
		Application.LoadLevel (0);
		Player.Run (0.05f);
	}

	// Level 1 from the menu's playgame; another level as the game loads it once the saved level is n.
	public static void Level (int n) {
		Start ();
		if (n == 1) Press ("playgame");
		else {
			PlayerPrefs.SetInt ("guanqia", n);
			Application.LoadLevel (n);
		}
		Player.Run (0.05f);
	}

	public static void Press (string button) { Assert.True (Player.Press (button), button); }

	public static void Tap (float x, float y) {
		Player.Touch (x, y);
		Player.Run (0.1f);
		Player.Release ();
	}

	public static string Text (string name) { return GameObject.Find (name).GetComponent<Text> ().text; }

	public static Transform Marker { get { return GameObject.Find ("gun").transform; } }

	// The first object of that name to appear within so many seconds.
	public static GameObject Await (string name, float seconds) {
		for (int i = 0; i < seconds * 60 && GameObject.Find (name) == null; i++) Player.Frame ();
		Assert.NotNull (GameObject.Find (name));
		return GameObject.Find (name);
	}

	// Taps where the creature is and shoots, holding the creature under the marker till hit() holds.
	public static void Shoot (GameObject creature, Func<bool> hit) {
		Vector3 at = creature.transform.position;
		Player.Touch (at.x, at.y);
		for (int i = 0; i < 6; i++) Hold (creature, at);
		Player.Release ();
		Press ("sheji");
		for (int i = 0; i < 120 && !hit (); i++) Hold (creature, Marker.position);
		Assert.True (hit ());
	}

	static void Hold (GameObject creature, Vector3 at) {
		if (creature != null) creature.transform.position = new Vector3 (at.x, at.y, 0);
		Player.Frame ();
	}
}
