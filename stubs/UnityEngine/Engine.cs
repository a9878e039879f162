// Stand-in for the Unity engine (not Unity itself): the player loop that calls the scripts by method
// name, timers, coroutines, scene loading and the few host hooks the example and the tests use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
	/// <summary>Host hooks: not Unity API. The example and the tests drive the engine through these.</summary>
	public static class Engine
	{
		/// <summary>
		/// Every frame lasts exactly this long in unscaled time, where Unity's frame times vary.
		/// For example, RunSeconds(0.1f) runs ceil(5 - 1e-6) = 5 frames.
		/// </summary>
		public const float Step = 0.02f;
		static readonly List<GameObject> all = new List<GameObject>();
		static readonly List<GameObject> pending = new List<GameObject>();
		static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, double>> destroyQueue = new List<KeyValuePair<Object, double>>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static int building;
		static int sceneToLoad = -1;
		static AsyncOperation loadOperation;
		internal static int frame;
		internal static double time;

		class InvokeEntry { public MonoBehaviour owner; public string method; public double at; public float repeat; }

		/// <summary>The build index of the scene loaded last.</summary>
		public static int LoadedScene { get; private set; } = -1;

		/// <summary>Clears every object, timer, saved preference and input, and points the data folder at folder.</summary>
		public static void Reset(string dataFolder)
		{
			foreach (GameObject g in all.ToArray()) g.destroyed = true;
			all.Clear(); pending.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); touching.Clear();
			building = 0; sceneToLoad = -1; loadOperation = null; LoadedScene = -1;
			frame = 0; time = 0;
			Time.timeScale = 1f; Time.deltaTime = 0f; Time.unscaledDeltaTime = 0f;
			PlayerPrefs.DeleteAll();
			Input.Clear(); Input.mousePosition = Vector3.zero; Input.pointerOverUI = false;
			// A fixed seed makes every reset give the same random numbers. A Unity launch seeds
			// anew each time.
			Random.InitState(1);
			Application.quitRequested = false;
			Application.dataPath = dataFolder + "/Game_Data";
			Application.persistentDataPath = dataFolder + "/files";
			Debug.messages.Clear();
			GUI.lastLabel = null;
			EventSystem.current = null;
		}

		public static void RegisterScene(int buildIndex, Action builder) { builders[buildIndex] = builder; }

		/// <summary>Loads the scene at once: what Application.LoadLevel does at the end of a frame.</summary>
		public static void LoadScene(int buildIndex)
		{
			foreach (GameObject g in all.ToArray()) if (!g.keepOnLoad && g.transform.parent == null) DestroyNow(g);
			touching.Clear();
			LoadedScene = buildIndex;
			Build(builders[buildIndex]);
		}

		/// <summary>Runs builder as a scene file would load: Awake and OnEnable come after every object is made.</summary>
		public static void Build(Action builder)
		{
			building++;
			try { builder(); }
			finally { building--; }
			if (building > 0) return;
			GameObject[] made = pending.ToArray();
			pending.Clear();
			foreach (GameObject g in made) if (g.Live) Wake(g, true);
		}

		/// <summary>Marks an object as a prefab: outside the scene, with no callbacks, look-ups or physics.</summary>
		public static GameObject Prefab(GameObject go) { go.prefab = true; return go; }

		/// <summary>Sets what the player does with the pointer for the next frame.</summary>
		public static void SetPointer(Vector3 screenPosition, bool down, bool held, bool up, bool overUI = false)
		{
			Input.mousePosition = screenPosition;
			Input.down = down; Input.held = held; Input.up = up;
			Input.pointerOverUI = overUI;
		}

		public static void PressKey(KeyCode key) { Input.keys.Add(key); }

		/// <summary>What the event system does on a click: the button's onClick, if it is active and interactable.</summary>
		public static void Click(GameObject target)
		{
			UI.Button button = target.GetComponent<UI.Button>();
			if (button.isActiveAndEnabled && button.interactable) button.onClick.Invoke();
		}

		/// <summary>What the event system does while the pointer drags target, or when the drag ends there.</summary>
		public static void Drag(GameObject target, Vector3 screenPosition, bool end)
		{
			SetPointer(screenPosition, false, !end, end);
			PointerEventData data = new PointerEventData(EventSystem.current);
			foreach (Component c in target.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || !mb.isActiveAndEnabled) continue;
				if (!end && c is IDragHandler drag) drag.OnDrag(data);
				if (end && c is IEndDragHandler endDrag) endDrag.OnEndDrag(data);
			}
		}

		public static void RunFrames(int count) { for (int i = 0; i < count; i++) RunFrame(); }
		public static void RunSeconds(float seconds) { RunFrames((int)Math.Ceiling(seconds / Step - 1e-6)); }

		static void RunFrame()
		{
			frame++;
			Time.unscaledDeltaTime = Step;
			Time.deltaTime = Step * Time.timeScale;
			time += Time.deltaTime;

			foreach (MonoBehaviour mb in Scripts())
			{
				if (mb.started || !mb.enabled || !mb.gameObject.Live) continue;
				mb.started = true;
				Send(mb, "Start");
			}
			// One FixedUpdate and one physics step run per frame whenever timeScale is above zero.
			// Unity instead runs as many fixed steps as scaled time allows. With a 0.02 fixed step
			// at timeScale 0.5, Unity would run them only every other frame.
			if (Time.timeScale > 0f)
			{
				foreach (MonoBehaviour mb in Scripts()) if (Running(mb)) Send(mb, "FixedUpdate");
				StepPhysics();
			}
			foreach (MonoBehaviour mb in Scripts()) if (Running(mb)) Send(mb, "Update");
			RunInvokes();
			RunCoroutines();
			// Runs once a frame here. Unity may call OnGUI several times a frame, once per GUI
			// event.
			foreach (MonoBehaviour mb in Scripts()) if (Running(mb)) Send(mb, "OnGUI");
			Camera cam = Camera.main;
			if (cam)
			{
				RenderTexture screen = new RenderTexture(Screen.width, Screen.height, 24);
				foreach (MonoBehaviour mb in cam.GetComponents<MonoBehaviour>()) if (Running(mb)) Send(mb, "OnRenderImage", screen, null);
			}

			for (int i = 0; i < destroyQueue.Count; i++)
			{
				if (destroyQueue[i].Value > time + 1e-9) continue;
				Object o = destroyQueue[i].Key;
				destroyQueue.RemoveAt(i--);
				if (o is GameObject g) DestroyNow(g);
				else if (o is Component c && c) DestroyComponent(c);
			}
			if (sceneToLoad >= 0)
			{
				int index = sceneToLoad;
				sceneToLoad = -1;
				LoadScene(index);
				loadOperation.isDone = true;
			}
			Input.Clear();
		}

		static bool Running(MonoBehaviour mb) { return mb.started && mb.enabled && mb.gameObject.Live; }

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach (GameObject g in Live()) foreach (Component c in g.components) if (c is MonoBehaviour mb) list.Add(mb);
			return list;
		}

		internal static List<GameObject> Live() { return all.FindAll(g => g.Live); }

		internal static void Register(GameObject g) { all.Add(g); if (building > 0) pending.Add(g); }

		internal static AsyncOperation RequestLoad(int index)
		{
			sceneToLoad = index;
			loadOperation = new AsyncOperation();
			return loadOperation;
		}

		// ---- activation ----

		static void Wake(GameObject g, bool onlyNew = false)
		{
			bool again = onlyNew && g.awoken;
			g.awoken = true;
			foreach (Component c in g.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || !g.Live || (onlyNew && mb.awake)) continue;
				WakeScript(mb);
			}
			if (!again) foreach (Component c in g.components.ToArray()) c.Activated();
		}

		static void WakeScript(MonoBehaviour mb)
		{
			if (!mb.awake) { mb.awake = true; Send(mb, "Awake"); }
			if (mb.enabled && mb.gameObject.Live) Send(mb, "OnEnable");
		}

		internal static void ComponentAdded(Component c)
		{
			if (building > 0 && !pending.Contains(c.gameObject)) pending.Add(c.gameObject);
			if (building > 0 || !c.gameObject.Live) return;
			if (c is MonoBehaviour mb) WakeScript(mb);
			c.Activated();
		}

		internal static void ActiveChanged(GameObject g, bool becameActive)
		{
			if (building > 0 || g.IsPrefab || g.destroyed) return;
			if (becameActive) Activate(g);
			else Deactivate(g);
		}

		static void Activate(GameObject g)
		{
			if (!g.activeInHierarchy) return;
			Wake(g);
			foreach (Transform t in g.transform.children.ToArray()) Activate(t.gameObject);
		}

		static void Deactivate(GameObject g)
		{
			StopAll(g);
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour mb && mb.awake && mb.enabled) Send(mb, "OnDisable");
			foreach (Transform t in g.transform.children.ToArray()) if (t.gameObject.activeSelf) Deactivate(t.gameObject);
		}

		static List<GameObject> Hierarchy(GameObject g)
		{
			List<GameObject> list = new List<GameObject> { g };
			for (int i = 0; i < list.Count; i++) foreach (Transform t in list[i].transform.children) list.Add(t.gameObject);
			return list;
		}

		static void StopAll(GameObject g)
		{
			coroutines.RemoveAll(co => co.owner.gameObject == g && (co.done = true));
		}

		// ---- destroy ----

		internal static void ScheduleDestroy(Object o, float t) { destroyQueue.Add(new KeyValuePair<Object, double>(o, time + t)); }

		static void DestroyNow(GameObject g)
		{
			if (g.destroyed) return;
			bool live = g.Live;
			List<GameObject> members = Hierarchy(g);
			foreach (GameObject m in members)
			{
				bool memberLive = live && m.activeInHierarchy;
				foreach (Component c in m.components.ToArray())
				{
					if (!(c is MonoBehaviour mb) || !mb.awake) continue;
					if (memberLive && mb.enabled) Send(mb, "OnDisable");
					Send(mb, "OnDestroy");
				}
			}
			if (g.transform.parent != null) g.transform.parent.children.Remove(g.transform);
			foreach (GameObject m in members)
			{
				m.destroyed = true;
				foreach (Component c in m.components) c.destroyed = true;
				StopAll(m);
				invokes.RemoveAll(e => e.owner.gameObject == m);
				all.Remove(m);
			}
		}

		static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb && mb.awake) Send(mb, "OnDestroy");
			c.gameObject.components.Remove(c);
			c.destroyed = true;
		}

		// ---- messages ----

		internal static object Send(Component target, string method, params object[] args)
		{
			Type type = target.GetType();
			string key = type.FullName + "." + method + "/" + args.Length;
			if (!methods.TryGetValue(key, out MethodInfo m))
			{
				for (Type t = type; t != null && m == null; t = t.BaseType)
					foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (candidate.Name == method && candidate.GetParameters().Length == args.Length) { m = candidate; break; }
				methods[key] = m;
			}
			if (m == null) return null;
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine && target is MonoBehaviour owner) StartCoroutine(owner, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(type.Name + "." + method + ": " + e.InnerException);
				return null;
			}
		}

		// ---- invoke and coroutines ----

		internal static void AddInvoke(MonoBehaviour owner, string method, float delay, float repeat)
		{
			invokes.Add(new InvokeEntry { owner = owner, method = method, at = time + delay, repeat = repeat });
		}

		internal static void CancelInvoke(MonoBehaviour owner, string method)
		{
			invokes.RemoveAll(e => e.owner == owner && (method == null || e.method == method));
		}

		static void RunInvokes()
		{
			foreach (InvokeEntry e in invokes.ToArray())
			{
				if (e.at > time + 1e-9 || !invokes.Contains(e)) continue;
				if (e.repeat < 0f) invokes.Remove(e);
				else e.at += Math.Max(e.repeat, Step);
				if (e.owner && e.owner.gameObject.Live) Send(e.owner, e.method);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { routine = routine, owner = owner };
			// An inactive owner gets a routine that is already marked done and never runs. Unity
			// refuses to start it and logs an error.
			if (!owner.gameObject.Live) { co.done = true; return co; }
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e) { Debug.LogError("Coroutine: " + e); more = false; }
			if (!more) { co.done = true; coroutines.Remove(co); return; }
			object current = co.routine.Current;
			co.waitFor = null;
			co.resumeAt = 0;
			co.resumeFrame = frame + 1;
			if (current is WaitForSeconds w) co.resumeAt = time + w.seconds;
			else if (current is IEnumerator nested) co.waitFor = StartCoroutine(co.owner, nested);
			else co.waitFor = current;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (!co.owner || !co.owner.gameObject.Live) { co.done = true; coroutines.Remove(co); continue; }
				if (frame < co.resumeFrame || time + 1e-9 < co.resumeAt) continue;
				if (co.waitFor is AsyncOperation op && !op.isDone) continue;
				if (co.waitFor is WWW www && !www.isDone) continue;
				if (co.waitFor is Coroutine other && !other.done) continue;
				Advance(co);
			}
		}

		// ---- physics ----

		static void StepPhysics()
		{
			List<Collider2D> colliders = new List<Collider2D>();
			foreach (GameObject g in Live()) foreach (Component c in g.components) if (c is Collider2D col && col.enabled) colliders.Add(col);
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			// Any two enabled colliders on different objects give each other trigger messages.
			// Unlike Unity, neither needs a Rigidbody2D or a trigger setting.
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
					if (colliders[i].gameObject != colliders[j].gameObject && colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
			foreach ((Collider2D a, Collider2D b) in now)
			{
				if (!touching.Contains((a, b))) Touch(a, b, "OnTriggerEnter2D");
				Touch(a, b, "OnTriggerStay2D");
			}
			foreach ((Collider2D a, Collider2D b) in touching) if (!now.Contains((a, b))) Touch(a, b, "OnTriggerExit2D");
			touching = now;
		}

		static void Touch(Collider2D a, Collider2D b, string message)
		{
			if (a && a.gameObject.Live) foreach (Component c in a.gameObject.components.ToArray()) if (c is MonoBehaviour mb && mb.awake) Send(mb, message, b);
			if (b && b.gameObject.Live) foreach (Component c in b.gameObject.components.ToArray()) if (c is MonoBehaviour mb && mb.awake) Send(mb, message, a);
		}

		internal static List<Collider2D> CollidersAt(Vector2 point)
		{
			List<Collider2D> hits = new List<Collider2D>();
			foreach (GameObject g in Live()) foreach (Component c in g.components) if (c is Collider2D col && col.enabled && col.OverlapPoint(point)) hits.Add(col);
			return hits;
		}

		// ---- instantiate ----

		internal static T Copy<T>(T original, Vector3? position, Quaternion? rotation) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			building++;
			GameObject copy;
			try
			{
				copy = CopyObject(source, map);
				foreach (KeyValuePair<object, object> pair in new List<KeyValuePair<object, object>>(map))
					if (pair.Key is Component from && !(from is Transform)) CopyFields(from, pair.Value, map);
			}
			finally { building--; }
			if (building == 0) foreach (GameObject g in Hierarchy(copy)) pending.Remove(g);
			copy.name = source.name + "(Clone)";
			copy.transform.rotation = rotation ?? source.transform.rotation;
			copy.transform.position = position ?? source.transform.position;
			if (building == 0) Activate(copy);
			return original is GameObject ? (T)(Object)copy : (T)(Object)map[original];
		}

		static GameObject CopyObject(GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
			copy.tag = source.tag;
			copy.activeSelfValue = source.activeSelfValue;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.rotation = source.transform.rotation;
			copy.transform.localScale = source.transform.localScale;
			if (source.transform is RectTransform rs) ((RectTransform)copy.transform).sizeDelta = rs.sizeDelta;
			foreach (Component c in source.components)
			{
				if (c is Transform) continue;
				Component made = (Component)Activator.CreateInstance(c.GetType());
				made.gameObject = copy;
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = CopyObject(child.gameObject, map);
				childCopy.transform.parentValue = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if ((f.Attributes & FieldAttributes.NotSerialized) != 0 || f.Name == "started" || f.Name == "awake" || f.Name == "destroyed") continue;
					// The game's own scripts, which have no namespace, copy only their public or
					// [SerializeField] fields, as Unity's Instantiate does. The stub engine types,
					// which are in namespaces, copy every field except these flags.
					if (t.Namespace == null && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			if (value == null) return null;
			if (map.TryGetValue(value, out object mapped)) return mapped;
			if (value is Array array)
			{
				Array made = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++) made.SetValue(Remap(array.GetValue(i), map), i);
				return made;
			}
			Type type = value.GetType();
			if (type.IsClass && !(value is Object) && !(value is string) && !(value is Delegate) && (type.Attributes & TypeAttributes.Serializable) != 0)
			{
				object made = Activator.CreateInstance(type);
				CopyFields(value, made, map);
				return made;
			}
			return value;
		}
	}
}
