using System;
using System.IO;
using UnityEngine;
using Xunit;

// The tests share the engine's static state, so they run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Plays the game as a player does: a new game from the splash, then the start's typed lines.
public abstract class Player {

	protected Player () {
		PlayerPrefs.DeleteAll ();
		Game.Boot ();
	}

	protected static void Play (params string[] lines) {
		foreach (string line in lines)
			Game.Line (line);
	}

	// Ten picks of the shown soldier on the army selection, then on to the level selection.
	protected static void PickTheArmy () {
		for (int i = 0; i < 10; i++)
			Play ("Select_Click");
		Play ("Next_Button_Click");
	}

	protected static T Find<T> () where T : UnityEngine.Object {
		return UnityEngine.Object.FindObjectOfType<T> ();
	}

	// What the lines print, as the console shows it.
	protected static string Printed (params string[] lines) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			Play (lines);
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}
}
