// Stand-in for the Unity player loop: not a Unity API. The host (Player, tests) drives the frames
// with Step/Run and empties the scene with Reset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
		static HashSet<long> touching = new HashSet<long>();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
		public static int frameCount;
		// Every line logged since the last Reset.
		public static readonly List<string> Log = new List<string>();

		public static IEnumerable<GameObject> Objects { get { return objects.ToArray(); } }
		public static IEnumerable<Component> Components (GameObject o) { return o.components.ToArray(); }

		public static void Reset ()
		{
			foreach (GameObject o in objects) o.destroyed = true;
			objects.Clear();
			destroyQueue.Clear();
			touching.Clear();
			Log.Clear();
			frameCount = 0;
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Screen.width = 480;
			Screen.height = 320;
			PlayerPrefs.values.Clear();
			Input.touches = new Touch[0];
			Input.mousePosition = Vector3.zero;
			Input.axes.Clear();
			GUI.Reset();
			Resources.loaded.Clear();
			AudioListener.volume = 1;
			Application.loadedLevelName = "";
			Random.rng = new System.Random(0);
		}

		public static void Run (float seconds)
		{
			for (int i = (int)Math.Round(seconds * 60); i > 0; i--) Step();
		}

		// One frame of 1/60 s real time.
		public static void Step ()
		{
			frameCount++;
			// Each frame is exactly 1/60 s times timeScale, and FixedUpdate runs once a frame,
			// unlike Unity, which measures deltaTime and runs FixedUpdate on its own fixed
			// timestep, zero or more times a frame.
			Time.deltaTime = Time.timeScale / 60f;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour b in All<MonoBehaviour>())
				if (!b.started && b.isEnabled && !b.destroyed) {
					b.started = true;
					Call(b, "Start");
				}
			Each("FixedUpdate");
			foreach (Rigidbody body in All<Rigidbody>()) body.Move();
			Triggers();
			Each("Update");
			foreach (MonoBehaviour b in All<MonoBehaviour>()) b.RunDue();
			Each("LateUpdate");
			Visibility();
			GUI.BeginPass();
			Each("OnGUI");
			GUI.EndPass();
			List<KeyValuePair<Object, float>> due = destroyQueue.FindAll(d => d.Value <= Time.time);
			destroyQueue.RemoveAll(d => d.Value <= Time.time);
			foreach (KeyValuePair<Object, float> d in due) DestroyNow(d.Key);
		}

		static void Each (string message)
		{
			foreach (MonoBehaviour b in All<MonoBehaviour>())
				if (b.started && b.isEnabled && !b.destroyed) Call(b, message);
		}

		internal static List<T> All<T> () where T : Component
		{
			List<T> list = new List<T>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components.ToArray())
					if (c is T && !c.destroyed) list.Add((T)c);
			return list;
		}

		/// <summary>
		/// Any two colliders on different objects get OnTriggerEnter once, when their spheres start
		/// to overlap, and need no trigger flag or Rigidbody, unlike Unity, which needs one
		/// collider to be a trigger and one to have a Rigidbody; no OnTriggerStay or OnTriggerExit
		/// is sent.
		/// </summary>
		static void Triggers ()
		{
			List<Collider> colliders = All<Collider>();
			HashSet<long> now = new HashSet<long>();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++) {
					Collider a = colliders[i], b = colliders[j];
					if (a.gameObject == b.gameObject || !a.Overlaps(b.transform.position, b.Radius)) continue;
					long key = (long)Math.Min(a.id, b.id) << 32 | (uint)Math.Max(a.id, b.id);
					now.Add(key);
					if (touching.Contains(key)) continue;
					Enter(a, b);
					Enter(b, a);
				}
			touching = now;
		}

		// As in Unity, the trigger message goes to the collider's object and to its Rigidbody's.
		static void Enter (Collider self, Collider other)
		{
			Message(self.gameObject, "OnTriggerEnter", other);
			Rigidbody body = self.attachedRigidbody;
			if (body && body.gameObject != self.gameObject) Message(body.gameObject, "OnTriggerEnter", other);
		}

		// Calls the method on every behaviour of the object; false when none has it.
		internal static bool Message (GameObject o, string message, params object[] args)
		{
			bool received = false;
			foreach (Component c in o.components.ToArray())
				if (c is MonoBehaviour && Call((MonoBehaviour)c, message, args)) received = true;
			return received;
		}

		/// <summary>
		/// OnBecameVisible comes when the object's position enters the main camera's screen
		/// rectangle, unlike Unity, which tests renderer bounds against every camera;
		/// OnBecameInvisible is never sent.
		/// </summary>
		static void Visibility ()
		{
			Camera cam = Camera.main;
			if (!cam) return;
			foreach (Renderer r in All<Renderer>()) {
				Vector3 p = cam.WorldToScreenPoint(r.transform.position);
				bool inView = p.z > 0 && p.x >= 0 && p.x <= Screen.width && p.y >= 0 && p.y <= Screen.height;
				if (inView && !r.visible) Message(r.gameObject, "OnBecameVisible");
				r.visible = inView;
			}
		}

		internal static void Wake (Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null) return;
			Call(b, "Awake");
			if (b.isEnabled) Call(b, "OnEnable");
		}

		/// <summary>
		/// No OnDestroy message is sent, unlike Unity, and a Transform is silently kept where Unity
		/// logs an error.
		/// </summary>
		internal static void DestroyNow (Object o)
		{
			if (o.destroyed) return;
			GameObject g = o as GameObject;
			Component c = o as Component;
			if (g != null) {
				foreach (Transform child in g.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component part in g.components.ToArray())
					if (!(part is Transform)) DestroyNow(part);
				if (g.transform.parent) g.transform.parent.children.Remove(g.transform);
				g.transform.destroyed = true;
				objects.Remove(g);
			} else if (c is Transform) {
				return;
			} else if (c != null) {
				if (c is MonoBehaviour && ((MonoBehaviour)c).isEnabled && c.gameObject.inScene) Call((MonoBehaviour)c, "OnDisable");
				c.gameObject.components.Remove(c);
			}
			o.destroyed = true;
		}

		// Message methods are found by name, private ones included; an IEnumerator result runs as
		// a coroutine. An exception is logged and the frame goes on, as in Unity.
		internal static bool Call (MonoBehaviour b, string name, params object[] args)
		{
			MethodInfo m = Method(b.GetType(), name, args.Length);
			if (m == null) return false;
			try {
				IEnumerator routine = m.Invoke(b, args) as IEnumerator;
				if (routine != null) b.StartCoroutine(routine);
			} catch (TargetInvocationException e) {
				Report(b, name, e.InnerException);
			}
			return true;
		}

		internal static MethodInfo Method (Type type, string name, int argc)
		{
			string key = type.FullName + "." + name + "/" + argc;
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argc) found = m;
			return methods[key] = found;
		}

		internal static void Report (MonoBehaviour b, string where, Exception e)
		{
			Debug.LogError(e.GetType().Name + " in " + b.GetType().Name + "." + where + ": " + e.Message);
		}

		internal static void Write (object message)
		{
			string line = message == null ? "Null" : message.ToString();
			Log.Add(line);
			Console.WriteLine(line);
		}

		// A component type by its simple name, from the engine or the game.
		public static Type FindType (string name)
		{
			Type found;
			if (types.TryGetValue(name, out found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (t.Name == name && typeof(Component).IsAssignableFrom(t)) return types[name] = t;
			return null;
		}

		// Sets a public field (or property) from text: a number, a bool, text, or the name of the
		// scene object that a GameObject or Transform field should hold.
		public static void SetField (Component target, string field, string text)
		{
			FieldInfo f = target.GetType().GetField(field);
			PropertyInfo p = f == null ? target.GetType().GetProperty(field) : null;
			if (f == null && p == null) throw new ArgumentException(target.GetType().Name + " has no field " + field);
			Type type = f != null ? f.FieldType : p.PropertyType;
			object value;
			if (type == typeof(GameObject)) value = GameObject.Find(text);
			else if (type == typeof(Transform)) value = GameObject.Find(text).transform;
			else if (type == typeof(string)) value = text;
			else if (type == typeof(bool)) value = bool.Parse(text);
			else value = Convert.ChangeType(double.Parse(text, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
			if (f != null) f.SetValue(target, value);
			else p.SetValue(target, value);
		}
	}
}
