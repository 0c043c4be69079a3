/*
 * Lets a person play Level1 by typing commands on standard input. It registers and loads the
 * scene, runs one second of frames, then reads lines until input ends or quit is typed. Each
 * command becomes Host calls: wait runs frames, key escape sends one key-up and a frame, and click
 * or hold presses a named active object, optionally keeps it pressed, releases it and runs 1.5
 * seconds. Look prints the current room's children and the inventory slots.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

// Does Unity's part for the level: starts it, then reads commands from standard input and runs the frames.
public static class Program {
	public static void Main () {
		Host.AddScene("Level1", Level.Build);
		Host.LoadScene("Level1");
		Host.Run(1);
		Console.WriteLine("Commands: click NAME, hold NAME SECONDS, key escape, wait SECONDS, look, quit");
		string line;
		while ((line = Console.ReadLine()) != null) {
			// RemoveEmptyEntries drops the empty words that repeated spaces would give, so "click
			// Door" still has the name at index 1. A blank line gives zero words and is skipped
			// without being echoed.
			string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) continue;
			Console.WriteLine("> " + line.Trim());
			if (words[0] == "quit") break;
			if (words[0] == "look") Look();
			else if (words[0] == "wait" && words.Length > 1 && float.TryParse(words[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float wait)) Host.Run(wait);
			else if (words[0] == "key" && words.Length > 1 && words[1] == "escape") {
				Host.KeyUp(KeyCode.Escape);
				Host.Frame();
			} else if ((words[0] == "click" || words[0] == "hold") && words.Length > 1) {
				GameObject go = GameObject.Find(words[1]);
				if (!go) {
					Console.WriteLine("No active object named " + words[1]);
					continue;
				}
				Host.Press(go);
				if (words[0] == "hold" && words.Length > 2 && float.TryParse(words[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float hold)) Host.Run(hold);
				// The room index is read while the object is still pressed, after any hold but
				// before Release and the 1.5-second run. A room change caused by the release is
				// reported; one that happened during the hold is not.
				int room = GameSceneController.Instance.CurrentScene;
				Host.Release();
				Host.Run(1.5f);
				if (room != GameSceneController.Instance.CurrentScene)
					Console.WriteLine("Now in " + GameSceneController.Instance.gameScenes[GameSceneController.Instance.CurrentScene].name);
			} else Console.WriteLine("Unknown command: " + line.Trim());
		}
	}

	// the active objects of the current room and what each slot holds
	static void Look () {
		GameSceneController control = GameSceneController.Instance;
		Transform room = control.gameScenes[control.CurrentScene].transform;
		List<string> names = new List<string>();
		foreach (Transform t in room.GetComponentsInChildren<Transform>())
			if (t != room) names.Add(t.name);
		Console.WriteLine("Room " + room.name + ": " + string.Join(", ", names));
		foreach (InventoryItemPosition slot in GameObject.Find("Inventory").GetComponent<InventoryBehaviour>().itemsPositions)
			Console.WriteLine(slot.name + ": " + (slot.item ? slot.item.name : "empty") + (slot.isSelected ? " (selected)" : ""));
	}
}
