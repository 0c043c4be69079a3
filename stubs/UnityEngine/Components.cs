// Stand-in for the Unity engine: renderers, sound, animation, physics and camera components. They hold
// the values the scripts give them; nothing is drawn or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		internal string layer = "Default";
		internal int order;

		public string sortingLayerName { set { layer = value; } }
		public int sortingOrder { set { order = value; } }
	}

	public sealed class SpriteRenderer : Renderer
	{
		public Sprite sprite { get; set; }
		public Color color { get; set; } = Color.white;
	}

	public sealed class Sprite : Object { }

	public sealed class TextMesh : Component
	{
		internal string shown = "";

		public string text { set { shown = value; } }
		public Color color { get; set; } = Color.white;
	}

	public sealed class AudioSource : Behaviour
	{
		internal int plays;
		internal bool playing;

		public void Play() { plays++; playing = true; }
		public void Stop() { playing = false; }
	}

	public sealed class Animator : Behaviour
	{
		internal Dictionary<string, bool> bools = new Dictionary<string, bool>();
		internal List<string> triggers = new List<string>();
		internal string state = "";

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; }
		public void SetTrigger(string name) { triggers.Add(name); }
		/// <summary>
		/// layerIndex is ignored, and the state is only what Host.State set; Unity reports the
		/// layer's actual state.
		/// </summary>
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = state }; }
	}

	public struct AnimatorStateInfo
	{
		internal string state;

		public bool IsName(string name) { return state == name; }
	}

	public enum PlayMode { StopAll = 4 }

	// plays a clip it holds for that clip's length
	public sealed class Animation : Behaviour
	{
		internal Dictionary<string, float> clips = new Dictionary<string, float>();
		internal string clip;
		float end;

		public bool Play(string animation, PlayMode mode)
		{
			if (!clips.ContainsKey(animation)) return false;
			clip = animation;
			end = Time.time + clips[animation];
			return true;
		}

		public bool isPlaying { get { return Time.time < end; } }

		public void Stop() { end = 0; }
	}

	public class Collider2D : Behaviour { }

	public sealed class BoxCollider2D : Collider2D
	{
		// the box, in world units, centred on the transform
		internal Rect Box()
		{
			// Size, offset and rotation are ignored: the box is the lossy scale centred on the
			// position, while Unity also applies the collider's size and offset.
			Vector3 p = transform.position, s = transform.lossyScale;
			return new Rect { x = p.x - System.Math.Abs(s.x) / 2, y = p.y - System.Math.Abs(s.y) / 2, w = System.Math.Abs(s.x), h = System.Math.Abs(s.y) };
		}

		internal struct Rect
		{
			internal float x, y, w, h;

			internal bool Overlaps(Rect o) { return x < o.x + o.w && o.x < x + w && y < o.y + o.h && o.y < y + h; }
			internal bool Contains(Vector3 p) { return p.x >= x && p.x <= x + w && p.y >= y && p.y <= y + h; }
		}
	}

	public sealed class Rigidbody2D : Component
	{
		/// <summary>
		/// This moves the body at once, while Unity applies it at the next physics step.
		/// </summary>
		public void MovePosition(Vector2 position) { transform.position = new Vector3(position.x, position.y, transform.position.z); }
	}

	// alive for its duration from when it wakes
	public sealed class ParticleSystem : Component
	{
		internal float duration = 1, startTime;

		internal override void OnWake() { startTime = Time.time; }

		public bool IsAlive(bool withChildren) { return Time.time < startTime + duration; }
	}

	// orthographic, looking down the z axis
	public sealed class Camera : Behaviour
	{
		internal float size = 5;
		internal Color background;

		public static Camera main
		{
			get
			{
				// The tag is ignored here: the first enabled camera wins, while Unity requires the
				// MainCamera tag.
				foreach (Camera c in Host.Living(typeof(Camera))) if (c.enabled) return c;
				return null;
			}
		}

		public Color backgroundColor { set { background = value; } }
		public float orthographicSize { get { return size; } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float height = 2 * size, width = height * Screen.width / Screen.height;
			return new Vector3(c.x + (position.x / Screen.width - 0.5f) * width, c.y + (position.y / Screen.height - 0.5f) * height, c.z + position.z);
		}

		internal Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 c = transform.position;
			float height = 2 * size, width = height * Screen.width / Screen.height;
			return new Vector3(((position.x - c.x) / width + 0.5f) * Screen.width, ((position.y - c.y) / height + 0.5f) * Screen.height, position.z - c.z);
		}
	}
}
