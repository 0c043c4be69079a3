using System;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The scene helpers the tests share. The engine's world and the scripts' static fields are process-wide, so each
// test starts from an empty scene with every static of the game as it was at load.
static class World {
	public static void New () {
		Host.Reset();
		foreach (Type t in typeof(Catchable).Assembly.GetTypes()) {
			foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, null);
			if (t.TypeInitializer != null && !t.IsGenericTypeDefinition) t.TypeInitializer.Invoke(null, null);
		}
	}

	// the example's level, with what the test adds to it, started
	public static void Level (System.Action more = null) {
		New();
		Host.AddScene("Level1", () => { global::Level.Build(); if (more != null) more(); });
		Host.LoadScene("Level1");
		Host.Run(0.5f);
	}

	public static GameObject Obj (string name, float x = 0, float y = 0, Transform parent = null) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider2D>();
		return go;
	}

	public static T Add<T> (string name, float x = 0, float y = 0, Transform parent = null) where T : Component {
		return Obj(name, x, y, parent).AddComponent<T>();
	}

	// active or not
	public static GameObject Find (string name) { return Host.objects.Find(g => g.name == name); }

	public static void Click (string name) { Host.Click(Find(name)); }

	// what the scripts log while it runs
	public static string Log (System.Action run) {
		System.IO.TextWriter console = System.Console.Out;
		System.IO.StringWriter log = new System.IO.StringWriter();
		System.Console.SetOut(log);
		try { run(); } finally { System.Console.SetOut(console); }
		return log.ToString();
	}

	public static void NoErrors () { Assert.Empty(Host.errors); }
}
