using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scene helpers the tests share. The engine's world and the scripts' static fields are process-wide, so each
// test starts from an empty scene with every static of the game as it was at load.
static class World {
	/// <summary>
	/// Each static field of the game's assembly mapped to its value when the first test started;
	/// every later test restores it.
	/// </summary>
	static Dictionary<FieldInfo, object> pristine;

	public static void New () {
		Host.Reset();
		if (pristine == null) {
			pristine = new Dictionary<FieldInfo, object>();
			// Types with open generic parameters are skipped, as their static fields cannot be
			// read without a concrete type. Constants and readonly statics cannot be set back, so
			// they are left out.
			foreach (Type t in typeof(Catchable).Assembly.GetTypes())
				if (!t.ContainsGenericParameters)
					foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsLiteral && !f.IsInitOnly) pristine[f] = Copy(f.GetValue(null));
		}
		// Each restore hands out a fresh array copy, so a test that writes into an array never
		// alters the saved value.
		foreach (KeyValuePair<FieldInfo, object> p in pristine) p.Key.SetValue(null, Copy(p.Value));
	}

	/// <summary>
	/// Only arrays are cloned, and only one level deep. Any other reference value is shared with
	/// the snapshot, so changes made inside it carry into later tests.
	/// </summary>
	static object Copy (object value) { return value is Array ? ((Array)value).Clone() : value; }

	// starts the scene built so far and runs its first frame
	public static void Start () {
		Host.Start();
		Host.Frame();
	}

	// the example's level, with what the test adds to it, started
	public static void Level (System.Action more = null) {
		New();
		Host.AddScene("Level1", () => { global::Level.Build(); if (more != null) more(); });
		Host.LoadScene("Level1");
		// Half a second runs before the test acts, and every assertion after this counts on it.
		Host.Run(0.5f);
	}

	public static GameObject Obj (string name, float x = 0, float y = 0, Transform parent = null) {
		GameObject go = new GameObject(name);
		// The parent is set before the position, so x and y are world coordinates. "Follower" at
		// (2, 1) under "Holder" at (2, 1) ends at world (2, 1), local (0, 0).
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		// Every object gets a box collider, and the contact tests rely on it being there.
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	public static T Add<T> (string name, float x = 0, float y = 0, Transform parent = null) where T : Component {
		return Obj(name, x, y, parent).AddComponent<T>();
	}

	// press, move the mouse to a point, hold for a frame and release
	public static void Drag (GameObject go, Vector3 to) {
		Host.Press(go);
		Host.MoveMouse(to);
		Host.Frame();
		Host.Release();
	}

	public static GameObject Off (string name) {
		GameObject go = Obj(name);
		go.SetActive(false);
		return go;
	}

	// a black sprite to fade and two scenes to swap, each two levels below its container
	public static PlayCinematic Cinematic () {
		AnimateColor black = Add<SpriteRenderer>("Black").gameObject.AddComponent<AnimateColor>();
		black.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
		black.gameObject.SetActive(false);
		PlayCinematic cinematic = Add<PlayCinematic>("Cinematic");
		cinematic.blackSprite = black;
		cinematic.actualScene = Obj("Now", 0, 0, Obj("NowAxis", 0, 0, Obj("NowContainer").transform).transform).transform;
		cinematic.showScene = Obj("End", 0, 0, Obj("EndAxis", 0, 0, Obj("EndContainer").transform).transform).transform;
		// Only the shown scene's container starts away from the origin, so the test can tell the
		// two scenes apart after they swap.
		cinematic.showScene.parent.parent.localPosition = new Vector3(10, 10, 10);
		cinematic.waitTime = 1;
		return cinematic;
	}

	// active or not
	public static GameObject Find (string name) { return Host.objects.Find(g => g.name == name); }

	public static void Click (string name) { Host.Click(Find(name)); }

	// what the scripts log while it runs
	public static string Log (System.Action run) {
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetOut(log);
		// The console is put back even when the action throws.
		try { run(); } finally { System.Console.SetOut(console); }
		return log.ToString();
	}

	public static void NoErrors () { Assert.Empty(Host.errors); }
}
