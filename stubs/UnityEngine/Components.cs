// Stand-in for the Unity engine (not Unity itself): camera, 2D colliders and their queries, and the
// media components. Nothing is drawn and no sound is heard; each keeps its state so it can be read back.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The active object tagged "MainCamera".</summary>
		public static Camera main { get { GameObject g = GameObject.FindGameObjectWithTag("MainCamera"); return g ? g.GetComponent<Camera>() : null; } }
		/// <summary>A plain fixed mapping: one screen unit is one world unit, offset by where the camera stands.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 p) { Vector3 c = transform.position; return new Vector3(p.x + c.x, p.y + c.y, p.z + c.z); }
	}

	public abstract class Collider2D : Behaviour
	{
		/// <summary>
		/// Starts true, where Unity's Collider2D.isTrigger starts false; the physics step in these
		/// stubs never reads it, so every overlap sends trigger messages.
		/// </summary>
		public bool isTrigger = true;
		public Vector2 offset;
		internal Vector2 center { get { return (Vector2)transform.position + offset; } }
		public abstract bool OverlapPoint(Vector2 point);
		internal abstract Vector2 Closest(Vector2 point);
		internal bool Overlaps(Collider2D other)
		{
			if (this is CircleCollider2D a) return (other.Closest(a.center) - a.center).magnitude <= a.radius;
			if (other is CircleCollider2D b) return (Closest(b.center) - b.center).magnitude <= b.radius;
			BoxCollider2D p = (BoxCollider2D)this, q = (BoxCollider2D)other;
			// Two boxes meet as axis-aligned rectangles. Unlike Unity, rotation and the
			// transform's scale are ignored here, and a circle's radius is not scaled either.
			return Mathf.Abs(p.center.x - q.center.x) * 2f <= p.size.x + q.size.x && Mathf.Abs(p.center.y - q.center.y) * 2f <= p.size.y + q.size.y;
		}
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;
		public override bool OverlapPoint(Vector2 point) { return (point - center).magnitude <= radius; }
		internal override Vector2 Closest(Vector2 point)
		{
			Vector2 d = point - center;
			return d.magnitude <= radius ? point : center + d.normalized * radius;
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1f, 1f);
		public override bool OverlapPoint(Vector2 point) { return Closest(point).x == point.x && Closest(point).y == point.y; }
		internal override Vector2 Closest(Vector2 point)
		{
			Vector2 c = center;
			return new Vector2(Mathf.Clamp(point.x, c.x - size.x / 2f, c.x + size.x / 2f), Mathf.Clamp(point.y, c.y - size.y / 2f, c.y + size.y / 2f));
		}
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
		public Transform transform { get { return collider ? collider.transform : null; } }
		public static implicit operator bool(RaycastHit2D hit) { return hit.collider; }
	}

	public static class Physics2D
	{
		/// <summary>With a zero direction this is a point test: every enabled collider that holds the point.</summary>
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
		{
			// The direction is ignored, so even a nonzero one finds only the colliders under
			// origin. Unity casts along it.
			List<Collider2D> found = Engine.CollidersAt(origin);
			RaycastHit2D[] hits = new RaycastHit2D[found.Count];
			for (int i = 0; i < hits.Length; i++) hits[i].collider = found[i];
			return hits;
		}
		public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
		{
			RaycastHit2D[] hits = RaycastAll(origin, direction);
			// The first hit is the first collider in object order, not the nearest one as in
			// Unity.
			return hits.Length > 0 ? hits[0] : new RaycastHit2D();
		}
	}

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
	}

	public static class RectTransformUtility
	{
		/// <summary>True when the point lies in the rect: centred on the transform's position, sizeDelta wide and high.</summary>
		public static bool RectangleContainsScreenPoint(RectTransform rect, Vector2 screenPoint, Camera cam)
		{
			Vector3 p = rect.position;
			// cam, the pivot and the anchors play no part here, unlike Unity.
			return Mathf.Abs(screenPoint.x - p.x) * 2f <= rect.sizeDelta.x && Mathf.Abs(screenPoint.y - p.y) * 2f <= rect.sizeDelta.y;
		}
	}

	public class TextAsset : Object
	{
		public string text { get; private set; }
		public TextAsset(string text) { this.text = text; }
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }

	public class Animation : Behaviour { }

	public class Animator : Behaviour
	{
		/// <summary>Every parameter the scripts set, and every trigger in the order it was set.</summary>
		public readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public readonly List<string> triggers = new List<string>();
		public void SetBool(string name, bool value) { parameters[name] = value; }
		public bool GetBool(string name) { return parameters.TryGetValue(name, out object v) && v is bool b && b; }
		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1f, volume = 1f, spatialBlend;
		public bool playOnAwake = true;
		public int playCount;
		bool playing;
		/// <summary>
		/// Stays true after Play until Stop or disabling. Unlike Unity, it does not turn false when
		/// the clip ends.
		/// </summary>
		public bool isPlaying { get { return playing && enabled; } }
		public void Play() { if (!enabled) return; playing = true; playCount++; }
		public void Stop() { playing = false; }
	}

	public class ParticleSystem : Component
	{
		public float duration = 1f;
		public bool playOnAwake = true;
		public bool enableEmission = true;
		public float simulatedTime;
		double startedAt = double.NegativeInfinity;
		public bool isPlaying { get { return IsAlive(false); } }
		public void Play() { Play(true); }
		public void Play(bool withChildren) { startedAt = Engine.time; }
		public void Stop() { startedAt = double.NegativeInfinity; }
		/// <summary>
		/// Only records the time. Unlike Unity, no particles are advanced.
		/// </summary>
		public void Simulate(float t, bool withChildren, bool restart) { simulatedTime = restart ? t : simulatedTime + t; }
		public bool IsAlive() { return IsAlive(true); }
		/// <summary>
		/// Alive for duration seconds of scaled time after Play, then false. Unlike Unity, looping
		/// and particle lifetimes play no part.
		/// </summary>
		public bool IsAlive(bool withChildren) { return Engine.time - startedAt < duration; }
		internal override void Activated() { if (playOnAwake) Play(); }
	}

	public class Material : Object
	{
		public Color color = Color.white;
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material materialValue;
		public Material material { get { if (materialValue == null) materialValue = new Material(); return materialValue; } set { materialValue = value; } }
	}

	public class LineRenderer : Renderer
	{
		public Vector3[] positions = new Vector3[2];
		public float startWidth, endWidth;
		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
	}

	public class GUIStyleState { public Color textColor; }

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public GUIStyleState normal = new GUIStyleState();
	}

	public static class GUI
	{
		/// <summary>The last label drawn, kept so the host can read it.</summary>
		public static string lastLabel;
		public static void Label(Rect position, string text, GUIStyle style) { lastLabel = text; }
	}

	public static class Gizmos
	{
		public static Color color;
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public class RenderTexture : Object
	{
		/// <summary>Temporary textures handed out and not yet released.</summary>
		public static int temporaryCount;
		public readonly int width, height;
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
		/// <summary>
		/// No pooling: each call makes a new texture, and temporaryCount tracks how many are still
		/// out.
		/// </summary>
		public static RenderTexture GetTemporary(int width, int height) { temporaryCount++; return new RenderTexture(width, height, 0); }
		public static void ReleaseTemporary(RenderTexture texture) { temporaryCount--; }
	}

	public static class Graphics
	{
		/// <summary>How many copies have been asked for.</summary>
		public static int blitCount;
		public static void Blit(RenderTexture source, RenderTexture dest) { blitCount++; }
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat) { blitCount++; }
	}
}
