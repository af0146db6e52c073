// The console host: does the Unity player's part. It loads scene 0, then reads one command a line
// until the input ends or the game quits: press NAME, tap X Y, back, wait S, send OBJECT METHOD [ARG],
// show. Debug.Log goes to standard error.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

Scenes.Register ();
Application.LoadLevel (0);
Player.Frame ();	// loads scene 0 at its end
Player.Frame ();	// runs it: Awake, Start, Update
string line;
while (!Player.quit && (line = Console.ReadLine ()) != null) {
	string[] w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
	Func<int, float> number = i => float.Parse (w[i], CultureInfo.InvariantCulture);
	try {
		if (w.Length == 0) continue;
		else if (w[0] == "press" && w.Length == 2) {
			if (!Player.Press (w[1])) Console.WriteLine ("no button " + w[1] + " answers");
		} else if (w[0] == "tap" && w.Length == 3) {
			Player.Touch (number (1), number (2));
			Player.Run (0.1f);
			Player.Release ();
		} else if (w[0] == "back" && w.Length == 1) {
			Player.Key (KeyCode.Escape);
			Player.Frame ();
		} else if (w[0] == "wait" && w.Length == 2) {
			Player.Run (number (1));
		} else if (w[0] == "send" && (w.Length == 3 || w.Length == 4)) {
			GameObject target = GameObject.Find (w[1]);
			if (target == null) Console.WriteLine ("no object " + w[1]);
			else target.SendMessage (w[2], w.Length == 4 ? w[3] : null);
		} else if (w[0] == "show" && w.Length == 1) {
			Console.WriteLine ("level " + Application.loadedLevel);
			foreach (GameObject o in Player.Active ()) {
				Text text = o.GetComponent<Text> ();
				Console.WriteLine (o.name + " " + o.transform.position + (text == null ? "" : " \"" + text.text + "\""));
			}
		} else Console.WriteLine ("unknown command: " + line);
	} catch (FormatException) {
		Console.WriteLine ("not a number in: " + line);
	}
}
if (Player.quit) Console.WriteLine ("the game quit");
