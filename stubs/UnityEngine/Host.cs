// Stand-in for the Unity engine: the part Unity's player plays. It keeps the objects of the running scene,
// calls the scripts' messages, runs the frames, coroutines and contacts, and lets a host program start a scene
// built in code, press, drag and release the mouse on an object, release a key, register scenes and resources,
// give an Animator its state and an Animation its clips.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Host
	{
		// seconds a frame lasts
		public static float frameTime = 0.02f;
		// what the scripts' messages threw, also written to the log as Unity does
		public static readonly List<Exception> errors = new List<Exception>();

		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Component> all = new List<Component>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static List<Invocation> invokes = new List<Invocation>();
		internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		internal static bool playing;
		static int frame;
		static GameObject pressed, over;
		static HashSet<KeyValuePair<Collider2D, Collider2D>> contacts = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		internal class Invocation
		{
			internal MonoBehaviour owner;
			internal string method;
			internal float next, rate;
		}

		// an empty world at time zero, ready to build a scene
		public static void Reset()
		{
			Clear(true);
			playing = false;
			frame = 0;
			Time.time = Time.deltaTime = 0;
			Input.keyUp = null;
			Input.mousePosition = Vector3.zero;
			PlayerPrefs.values.Clear();
			Resources.registered.Clear();
			SceneManager.scenes.Clear();
			SceneManager.pending = null;
			SceneManager.loaded = "";
			Application.openedURLs.Clear();
			errors.Clear();
			// The fixed seed makes Random give the same values on every run, while Unity seeds it
			// differently at each launch.
			Random.generator = new System.Random(1);
		}

		// starts the scene built so far: Awake, then OnEnable, on every component of every active object
		public static void Start()
		{
			playing = true;
			foreach (Component c in all.ToArray())
				if (!c.destroyed && c.go.activeInHierarchy) Wake(c);
		}

		public static void AddScene(string name, Action build) { SceneManager.scenes.Add(new KeyValuePair<string, Action>(name, build)); }

		// builds and starts a registered scene now
		public static void LoadScene(string name) { SceneManager.Load(name); }

		public static GameObject Resource(string path, GameObject prefab)
		{
			Resources.registered[path] = Prefab(prefab);
			return prefab;
		}

		// takes the object and all below it out of the scene, as an asset to instantiate
		public static GameObject Prefab(GameObject go)
		{
			foreach (GameObject g in go.Tree()) {
				g.asset = true;
				objects.Remove(g);
				foreach (Component c in g.components) all.Remove(c);
			}
			return go;
		}

		public static void Clip(Animation animation, string name, float length) { animation.clips[name] = length; }

		public static void State(Animator animator, string state) { animator.state = state; }

		public static void Run(float seconds)
		{
			for (float t = 0; t < seconds - frameTime / 2; t += frameTime) Frame();
		}

		public static void Frame()
		{
			frame++;
			// Every frame lasts exactly frameTime, while Unity's frame times vary.
			Time.deltaTime = frameTime;
			Time.time += frameTime;
			foreach (Component c in all.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && Runs(mb) && !mb.started) {
					mb.started = true;
					Call(mb, "Start");
				}
			}
			// OnMouseDrag comes here, before FixedUpdate, while Unity sends mouse events after the
			// physics step, just before Update.
			if (pressed) Mouse(pressed, "OnMouseDrag");
			// FixedUpdate runs exactly once per frame here, while Unity's fixed step can run zero
			// or several times in one frame.
			Each("FixedUpdate");
			Contacts();
			Each("Update");
			foreach (Coroutine c in coroutines.ToArray()) {
				if (!c.owner) c.done = true;
				if (!c.done && Ready(c)) Step(c);
			}
			coroutines.RemoveAll(c => c.done);
			invokes.RemoveAll(i => !i.owner);
			foreach (Invocation i in invokes.ToArray())
				if (Time.time >= i.next) {
					i.next += i.rate;
					Call(i.owner, i.method);
				}
			foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
				if (d.Value <= Time.time) {
					destroyQueue.Remove(d);
					DestroyNow(d.Key);
				}
			foreach (AsyncOperation operation in SceneManager.loading.ToArray()) {
				// Progress rises by 0.25 each frame, so a load asked for finishes and is loaded in
				// the fourth frame after. Unity's progress follows the real load.
				operation.progress = Math.Min(1, operation.progress + 0.25f);
				if (operation.progress >= 1 && !operation.isDone) {
					operation.isDone = true;
					SceneManager.pending = operation.scene;
				}
			}
			Input.keyUp = null;
			if (SceneManager.pending != null) {
				object scene = SceneManager.pending;
				SceneManager.pending = null;
				SceneManager.Load(scene);
			}
		}

		// the mouse goes down on the object: OnMouseDown now, OnMouseDrag each frame while held
		public static void Press(GameObject go)
		{
			// The object gets the mouse messages even when another collider lies in front of it,
			// while Unity picks the object by a raycast from the mouse.
			MouseTo(go.transform.position);
			pressed = over = go;
			Mouse(go, "OnMouseDown");
		}

		// OnMouseUp, and OnMouseUpAsButton when the mouse is still over the object pressed
		public static void Release()
		{
			GameObject go = pressed;
			pressed = null;
			if (!go) return;
			Mouse(go, "OnMouseUp");
			if (over == go) Mouse(go, "OnMouseUpAsButton");
		}

		public static void Click(GameObject go)
		{
			Press(go);
			Release();
		}

		// the mouse goes onto the object: OnMouseEnter
		public static void MoveMouse(GameObject go)
		{
			MouseTo(go.transform.position);
			if (over != go) Mouse(go, "OnMouseEnter");
			over = go;
		}

		// the mouse goes to a point of the world, over the nearest collider there, if any
		public static void MoveMouse(Vector3 point)
		{
			MouseTo(point);
			GameObject hit = null;
			float z = float.MaxValue;
			foreach (Component c in Living(typeof(BoxCollider2D))) {
				BoxCollider2D box = (BoxCollider2D)c;
				if (box.enabled && box.Box().Contains(point) && box.transform.position.z < z) {
					hit = box.gameObject;
					z = box.transform.position.z;
				}
			}
			if (hit && hit != over) Mouse(hit, "OnMouseEnter");
			over = hit;
		}

		// GetKeyUp answers true in the next frame
		public static void KeyUp(KeyCode key) { Input.keyUp = key; }

		static void MouseTo(Vector3 point)
		{
			Camera cam = Camera.main;
			Vector3 screen = cam ? cam.WorldToScreenPoint(point) : point;
			Input.mousePosition = new Vector3(screen.x, screen.y, 0);
		}

		static void Mouse(GameObject go, string message)
		{
			Collider2D col = go.GetComponent<Collider2D>();
			if (!go || !go.activeInHierarchy || !col || !col.enabled) return;
			foreach (Component c in go.components.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.enabled && !mb.destroyed) Call(mb, message);
			}
		}

		static bool Runs(MonoBehaviour mb) { return !mb.destroyed && mb.woken && mb.isEnabled && mb.go.activeInHierarchy; }

		static void Each(string message)
		{
			foreach (Component c in all.ToArray()) {
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.started && Runs(mb)) Call(mb, message);
			}
		}

		// OnTriggerEnter2D to both objects when two enabled boxes begin to overlap
		static void Contacts()
		{
			// No Rigidbody2D or isTrigger is needed here, and OnTriggerStay2D and OnTriggerExit2D
			// are never sent. Unity requires both and sends all three.
			List<BoxCollider2D> boxes = new List<BoxCollider2D>();
			foreach (Component c in Living(typeof(BoxCollider2D)))
				if (((BoxCollider2D)c).enabled) boxes.Add((BoxCollider2D)c);
			HashSet<KeyValuePair<Collider2D, Collider2D>> now = new HashSet<KeyValuePair<Collider2D, Collider2D>>();
			for (int i = 0; i < boxes.Count; i++)
				for (int j = i + 1; j < boxes.Count; j++) {
					if (boxes[i].go == boxes[j].go || !boxes[i].Box().Overlaps(boxes[j].Box())) continue;
					KeyValuePair<Collider2D, Collider2D> pair = new KeyValuePair<Collider2D, Collider2D>(boxes[i], boxes[j]);
					now.Add(pair);
					if (contacts.Contains(pair)) continue;
					foreach (Component c in boxes[i].go.components.ToArray())
						if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnTriggerEnter2D", boxes[j]);
					foreach (Component c in boxes[j].go.components.ToArray())
						if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnTriggerEnter2D", boxes[i]);
				}
			contacts = now;
		}

		internal static IEnumerable<Component> Living(Type type)
		{
			foreach (Component c in all.ToArray())
				if (!c.destroyed && type.IsInstanceOfType(c) && c.go.activeInHierarchy) yield return c;
		}

		internal static void Wake(Component c)
		{
			if (c.woken) return;
			c.woken = true;
			c.OnWake();
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb == null) return;
			Call(mb, "Awake");
			if (mb.isEnabled && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
		}

		// called while the object is still active when it goes off, and once it is active when it goes on
		internal static void Activate(GameObject go, bool on)
		{
			if (!playing) return;
			foreach (GameObject g in go.Tree()) {
				if (!g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray()) {
					MonoBehaviour mb = c as MonoBehaviour;
					if (on && !c.woken) Wake(c);
					else if (mb != null && mb.isEnabled) {
						Call(mb, on ? "OnEnable" : "OnDisable");
						if (!on) StopAll(mb);
					}
				}
			}
		}

		static void StopAll(MonoBehaviour mb)
		{
			foreach (Coroutine c in coroutines)
				if (c.owner == mb) c.done = true;
		}

		static void DestroyNow(Object o)
		{
			if (!o) return;
			GameObject go = o as GameObject;
			if (go) {
				if (go.activeInHierarchy) Activate(go, false);
				List<GameObject> tree = go.Tree();
				foreach (GameObject g in tree)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour && c.woken) Call((MonoBehaviour)c, "OnDestroy");
				if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
				foreach (GameObject g in tree) {
					g.destroyed = true;
					objects.Remove(g);
					foreach (Component c in g.components) {
						c.destroyed = true;
						all.Remove(c);
					}
				}
				return;
			}
			Component comp = (Component)o;
			MonoBehaviour mb = comp as MonoBehaviour;
			if (mb != null && mb.woken) {
				if (mb.isEnabled && mb.go.activeInHierarchy) Call(mb, "OnDisable");
				Call(mb, "OnDestroy");
				StopAll(mb);
			}
			comp.destroyed = true;
			comp.go.components.Remove(comp);
			all.Remove(comp);
		}

		// everything goes; or, for a level load, all but the objects kept with DontDestroyOnLoad
		internal static void Clear(bool everything)
		{
			if (everything) {
				objects.Clear();
				all.Clear();
				coroutines.Clear();
				invokes.Clear();
				destroyQueue.Clear();
				SceneManager.loading.Clear();
			} else {
				foreach (GameObject g in objects.ToArray())
					if (!g.destroyed && g.transform.parent == null && !g.keep) DestroyNow(g);
			}
			pressed = over = null;
			contacts.Clear();
		}

		// calls the named method, private or public, declared in the script's class or a base; false if it has none
		internal static bool Call(MonoBehaviour mb, string name, params object[] args)
		{
			MethodInfo m = Method(mb.GetType(), name, args.Length);
			if (m == null) return false;
			try {
				m.Invoke(mb, args);
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
			}
			return true;
		}

		internal static MethodInfo Method(Type type, string name, int parameters)
		{
			string key = type.FullName + "." + name + "/" + parameters;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (m.Name == name && m.GetParameters().Length == parameters) found = m;
			methods[key] = found;
			return found;
		}

		static void Report(Exception e)
		{
			errors.Add(e);
			Debug.Log(e);
		}

		// runs to the first yield now
		internal static Coroutine Run(MonoBehaviour owner, IEnumerator routine, string method)
		{
			Coroutine c = new Coroutine { owner = owner, routine = routine, method = method };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		static void Step(Coroutine c)
		{
			try {
				if (!c.routine.MoveNext()) {
					c.done = true;
					return;
				}
			} catch (Exception e) {
				c.done = true;
				Report(e);
				return;
			}
			c.frame = frame;
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			if (wait != null) c.resumeAt = Time.time + wait.seconds;
		}

		static bool Ready(Coroutine c)
		{
			object current = c.routine.Current;
			if (current is Coroutine) return ((Coroutine)current).done;
			if (current is AsyncOperation) return ((AsyncOperation)current).isDone;
			if (current is WaitForSeconds) return Time.time >= c.resumeAt;
			return frame > c.frame;
		}

		// the inspector's defaults: empty arrays, lists and strings rather than null
		internal static void Serialize(Component c)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public)) {
					if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.GetValue(c) != null) continue;
					Type ft = f.FieldType;
					if (ft.IsArray && ft.GetArrayRank() == 1) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
					else if (ft == typeof(string)) f.SetValue(c, "");
					else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
				}
		}

		// copies the whole hierarchy with its components and fields; references into it point at the copy
		internal static Object Clone(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = Copy(source, null, map);
			root.name = source.name + "(Clone)";
			root.transform.localPos = position;
			root.transform.localRot = rotation;
			foreach (KeyValuePair<Object, Object> pair in map)
				if (pair.Key is Component && !(pair.Key is Transform)) CopyFields((Component)pair.Key, (Component)pair.Value, map);
			if (playing)
				foreach (GameObject g in root.Tree())
					if (g.activeInHierarchy)
						foreach (Component c in g.components.ToArray()) Wake(c);
			return map[original];
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject g = new GameObject(source.name);
			g.active = source.active;
			map[source] = g;
			map[source.transform] = g.transform;
			g.transform.localPos = source.transform.localPos;
			g.transform.localRot = source.transform.localRot;
			g.transform.localScl = source.transform.localScl;
			if (parent != null) {
				g.transform.parentTransform = parent;
				parent.children.Add(g.transform);
			}
			foreach (Component c in source.components)
				if (!(c is Transform)) map[c] = g.Add(c.GetType(), false);
			foreach (Transform child in source.transform.children) Copy(child.go, g.transform, map);
			return g;
		}

		static void CopyFields(Component source, Component copy, Dictionary<Object, Object> map)
		{
			for (Type t = source.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
					// A List or an array of elements that aren't Objects is shared between the
					// original and the copy, while Unity's Instantiate gives the copy its own.
					if (!engine && (!f.IsPublic || f.IsDefined(typeof(NonSerializedAttribute), false))) continue;
					object value = f.GetValue(source);
					Object target;
					Array array = value as Array;
					if (value is Object && map.TryGetValue((Object)value, out target)) value = target;
					else if (array != null && typeof(Object).IsAssignableFrom(array.GetType().GetElementType())) {
						Array mapped = (Array)array.Clone();
						for (int i = 0; i < array.Length; i++)
							if (array.GetValue(i) is Object && map.TryGetValue((Object)array.GetValue(i), out target)) mapped.SetValue(target, i);
						value = mapped;
					}
					f.SetValue(copy, value);
				}
			}
			if (source is Behaviour) ((Behaviour)copy).isEnabled = ((Behaviour)source).isEnabled;
		}
	}
}
