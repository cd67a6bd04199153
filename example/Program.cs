using System;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The start: does the engine's part for the game's scripts. It loads build index 0, or the index given
/// as its argument, on a 1280 x 720 screen, then reads one command a line from standard input and runs
/// frames of 0.02 s after each, until the input ends or the game quits.
/// </summary>
public static class Program {

	const float frame = 0.02f;

	public static void Main (string[] args) {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Screen.width = 1280;
		Screen.height = 720;
		BuildList.Register ();
		Engine.Start (args.Length > 0 ? int.Parse (args [0]) : 0);
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null) {
			string[] word = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			int frames = 1;
			var car = Engine.objects.Find (o => o.name == "car");
			switch (word [0]) {
			case "click":
				Engine.Click (float.Parse (word [1]), float.Parse (word [2]));
				break;
			case "touch":
				Engine.Touch (float.Parse (word [1]), float.Parse (word [2]));
				break;
			case "key":
				Engine.KeyUp (Enum.Parse<KeyCode> (word [1]));
				break;
			case "hit":
				if (!car)
					break;
				var other = new GameObject (word [1]) { tag = word [1] };
				Engine.Collide (car, other.AddComponent<Collider> ());
				Object.Destroy (other);
				break;
			case "move":
				if (!car)
					break;
				car.transform.position = new Vector3 (float.Parse (word [1]), float.Parse (word [2]), float.Parse (word [3]));
				car.transform.eulerAngles = new Vector3 (0, float.Parse (word [4]), 0);
				break;
			case "wait":
				frames = Math.Max (1, (int)Math.Round (float.Parse (word [1]) / frame));
				break;
			case "show":
				break;
			default:
				Console.WriteLine ("Commands: click X Y, touch X Y, key Escape, hit TAG, move X Y Z YAW, wait SECONDS, show");
				break;
			}
			for (int i = 0; i < frames && !Engine.quit; i++)
				Engine.Frame (frame);
			if (word [0] == "show")
				Show ();
		}
	}

	static void Show () {
		foreach (string drawn in Engine.drawn)
			Console.WriteLine (drawn);
		foreach (var o in Engine.objects)
			if (o.activeSelf)
				Console.WriteLine ($"{o.name} at {o.transform.position} heading {o.transform.eulerAngles.y:0.#}");
	}
}
