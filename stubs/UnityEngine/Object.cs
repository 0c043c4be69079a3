// Stand-in for the Unity engine: objects, game objects, components and behaviours.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity's objects, game objects, components, behaviours and transforms on top of a
	/// Host class, which holds the object lists, the destroy queue, invocations and coroutines. A
	/// destroyed flag makes objects test as null. Each game object keeps a list of components that
	/// is searched by type, and each transform builds its world position, rotation and scale by
	/// walking up the parent chain.
	/// </summary>
	public class Object
	{
		internal bool destroyed;
		string objectName = "";

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// at the end of the frame, or t seconds from now
		public static void Destroy(Object obj) { Destroy(obj, 0); }
		public static void Destroy(Object obj, float t) { if (obj) Host.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target is Component ? ((Component)target).gameObject : target as GameObject;
			if (go) go.Root().keep = true;
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Clone(original, position, rotation);
		}

		public static Object FindObjectOfType(Type type)
		{
			foreach (Component c in Host.Living(type)) return c;
			return null;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			List<Component> found = new List<Component>(Host.Living(type));
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++) result.SetValue(found[i], i);
			return (Object[])result;
		}

		// a destroyed object equals null, as in Unity
		public static implicit operator bool(Object o) { return !((object)o == null || o.destroyed); }
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = !a, bNull = !b;
			if (aNull || bNull) return aNull && bNull;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		/// <summary>
		/// Equals compares references only, so a destroyed object's Equals(null) gives false in
		/// this stub, unlike Unity, where Object.Equals treats a destroyed object as equal to null.
		/// </summary>
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool woken;

		public override string name { get { return go.name; } set { go.name = value; } }
		public Transform transform { get { return go.transform; } }
		public GameObject gameObject { get { return go; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T GetComponent<T>() { return go.GetComponent<T>(); }

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default(T);
		}

		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent) {
				T c = t.go.GetComponent<T>();
				if (c != null) return c;
			}
			return default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return go.GetComponentsInChildren<T>(includeInactive); }

		// what the engine's own components do when they wake
		internal virtual void OnWake() { }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value) return;
				isEnabled = value;
				MonoBehaviour mb = this as MonoBehaviour;
				if (mb != null && woken && go.activeInHierarchy) Host.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.Run(this, routine, null); }

		public Coroutine StartCoroutine(string methodName)
		{
			return Host.Run(this, (IEnumerator)Host.Method(GetType(), methodName, 0).Invoke(this, null), methodName);
		}

		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Host.coroutines)
				if (c.owner == this && c.method == methodName) c.done = true;
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.invokes.Add(new Host.Invocation { owner = this, method = methodName, next = Time.time + time, rate = repeatRate });
		}

		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true, keep, asset;
		Transform ownTransform;

		public GameObject(string name)
		{
			this.name = name;
			ownTransform = new Transform();
			ownTransform.go = this;
			components.Add(ownTransform);
			Host.objects.Add(this);
		}

		public Transform transform { get { return ownTransform; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.go.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			if (!value && was) Host.Activate(this, false);
			active = value;
			if (!was && activeInHierarchy) Host.Activate(this, true);
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			return default(T);
		}

		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

		internal T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			foreach (GameObject g in Tree())
				if (includeInactive || g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is T) found.Add((T)(object)c);
			return found.ToArray();
		}

		public T AddComponent<T>() where T : Component { return (T)Add(typeof(T), true); }

		internal Component Add(Type type, bool wake)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = this;
			components.Add(c);
			if (!asset) Host.all.Add(c);
			if (c is MonoBehaviour) Host.Serialize(c);
			if (!wake) return c;
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true)) {
				Type needed = r.type == typeof(Collider2D) ? typeof(BoxCollider2D) : r.type;
				bool has = false;
				foreach (Component other in components) has |= needed.IsInstanceOfType(other);
				if (!has) Add(needed, true);
			}
			if (Host.playing && activeInHierarchy) Host.Wake(c);
			return c;
		}

		public void SendMessage(string methodName) { SendMessage(methodName, 0); }

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			bool received = false;
			if (activeInHierarchy)
				foreach (Component c in components.ToArray())
					if (c is MonoBehaviour) received |= Host.Call((MonoBehaviour)c, methodName);
			// A missing receiver is only logged as a plain message in this stub, unlike Unity,
			// which logs it as an error.
			if (!received && options != SendMessageOptions.DontRequireReceiver)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject g in Host.objects)
				if (!g.destroyed && g.name == name && g.activeInHierarchy) return g;
			return null;
		}

		// this object and all below it, parents first
		internal List<GameObject> Tree()
		{
			List<GameObject> list = new List<GameObject> { this };
			for (int i = 0; i < list.Count; i++)
				foreach (Transform child in list[i].transform.children) list.Add(child.go);
			return list;
		}

		internal GameObject Root()
		{
			Transform t = transform;
			while (t.parent != null) t = t.parent;
			return t.go;
		}
	}

	public class Transform : Component
	{
		internal Vector3 localPos;
		internal Quaternion localRot = Quaternion.identity;
		internal Vector3 localScl = Vector3.one;
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get { return localPos; } set { localPos = value; } }
		public Quaternion localRotation { get { return localRot; } set { localRot = value; } }
		public Vector3 localScale { get { return localScl; } set { localScl = value; } }

		public Vector3 position
		{
			get { return parent == null ? localPos : parent.TransformPoint(localPos); }
			set { localPos = parent == null ? value : parent.InverseTransformPoint(value); }
		}

		internal Quaternion rotation
		{
			get { return parent == null ? localRot : Quaternion.Mul(parent.rotation, localRot); }
			set { localRot = parent == null ? value : Quaternion.Mul(Quaternion.Inverse(parent.rotation), value); }
		}

		internal Vector3 lossyScale { get { return parent == null ? localScl : Vector3.Scale(parent.lossyScale, localScl); } }

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		// setting the parent keeps the world position, rotation and scale
		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				Vector3 p = position, s = lossyScale;
				Quaternion r = rotation;
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
				position = p;
				rotation = r;
				localScl = value == null ? s : Vector3.Divide(s, value.lossyScale);
			}
		}

		public void Rotate(Vector3 eulerAngles) { localRot = Quaternion.Mul(localRot, Quaternion.Euler(eulerAngles)); }
		public void Rotate(float x, float y, float z) { Rotate(new Vector3(x, y, z)); }

		public void Translate(Vector3 translation) { position = position + Quaternion.Rotate(rotation, translation); }
		public void Translate(float x, float y, float z) { Translate(new Vector3(x, y, z)); }

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = Quaternion.Rotate(localRot, Vector3.Scale(localScl, point)) + localPos;
			return parent == null ? p : parent.TransformPoint(p);
		}

		internal Vector3 InverseTransformPoint(Vector3 point)
		{
			if (parent != null) point = parent.InverseTransformPoint(point);
			return Vector3.Divide(Quaternion.Rotate(Quaternion.Inverse(localRot), point - localPos), localScl);
		}

		/// <summary>
		/// An index out of range throws the list's ArgumentOutOfRangeException in this stub, unlike
		/// Unity, which throws a UnityException.
		/// </summary>
		public Transform GetChild(int index) { return children[index]; }
	}
}
