// Stand-in for Unity's object model: Object (null semantics, Destroy, Instantiate), GameObject,
// Component, Behaviour, MonoBehaviour (Invoke, coroutines) and Transform.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;
		string objectName = "";
		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null and is false, as in Unity.
		static bool Dead (Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static implicit operator bool (Object o) { return !Dead(o); }
		public static bool operator == (Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator != (Object a, Object b) { return !(a == b); }

		// Destruction waits for the end of the frame, or t seconds of game time.
		public static void Destroy (Object obj) { Destroy(obj, 0); }
		public static void Destroy (Object obj, float t)
		{
			if (obj) Engine.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t));
		}
		public static void DestroyImmediate (Object obj) { if (obj) Engine.DestroyNow(obj); }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			Object copy = Instantiate(original);
			Transform t = copy is GameObject ? ((GameObject)copy).transform : ((Component)copy).transform;
			t.position = position;
			t.rotation = rotation;
			return copy;
		}

		// Copies the whole hierarchy into the scene; references inside it point at the copy.
		public static Object Instantiate (Object original)
		{
			if (!original) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject root = CopyTree(source, null, map);
			root.name = source.name + "(Clone)";
			root.transform.localPosition = source.transform.position;
			foreach (KeyValuePair<Object, Object> pair in map) {
				Component from = pair.Key as Component, to = pair.Value as Component;
				if (from == null || from is Transform) continue;
				// Only public fields that are not readonly are copied, unlike Unity, which copies
				// serialized fields, private ones marked SerializeField included, and skips
				// NonSerialized ones.
				foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
					if (f.IsInitOnly) continue;
					object v = f.GetValue(from);
					Object mapped;
					if (v is Object && map.TryGetValue((Object)v, out mapped)) v = mapped;
					else if (v is Material) v = new Material((Material)v);
					f.SetValue(to, v);
				}
				if (from is Behaviour) ((Behaviour)to).isEnabled = ((Behaviour)from).isEnabled;
			}
			foreach (Object o in new List<Object>(map.Values))
				if (o is Component && !(o is Transform)) Engine.Wake((Component)o);
			return map[original];
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			Transform t = copy.transform;
			if (parent != null) t.parent = parent;
			t.localPosition = source.transform.localPosition;
			t.rotation = source.transform.rotation;
			t.localScale = source.transform.localScale;
			map[source] = copy;
			map[source.transform] = t;
			foreach (Component c in source.components) {
				if (c is Transform || c.destroyed) continue;
				map[c] = copy.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			}
			foreach (Transform child in source.transform.children)
				CopyTree(child.gameObject, t, map);
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool inScene;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }

		public GameObject (string name) : this(name, true) { }
		// A prefab is built outside the scene.
		internal GameObject (string name, bool inScene)
		{
			this.name = name;
			this.inScene = inScene;
			transform = (Transform)Attach(new Transform());
			if (inScene) Engine.objects.Add(this);
		}

		internal Component Attach (Component c)
		{
			c.go = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent (Type type)
		{
			Component c = Attach((Component)Activator.CreateInstance(type, true));
			if (inScene) Engine.Wake(c);
			return c;
		}

		public T GetComponent<T> () { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent (Type type)
		{
			foreach (Component c in components)
				if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}

		public void SendMessage (string methodName)
		{
			if (!Engine.Message(this, methodName)) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public ConstantForce constantForce { get { return GetComponent<ConstantForce>(); } }

		/// <summary>
		/// Matches the whole name only, with no hierarchy path, unlike Unity's Find, which accepts
		/// paths with '/'.
		/// </summary>
		public static GameObject Find (string name) { return Engine.objects.Find(o => o.name == name); }
		/// <summary>
		/// A tag that no object has gives null, and so does an undefined tag, unlike Unity, which
		/// throws for a tag that is not defined.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Engine.objects.Find(o => o.tag == tag); }
		public static GameObject FindGameObjectWithTag (string tag) { return FindWithTag(tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.objects.FindAll(o => o.tag == tag).ToArray(); }
	}

	public class Component : Object
	{
		internal GameObject go;
		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public T GetComponent<T> () { return go.GetComponent<T>(); }
		public Component GetComponent (Type type) { return go.GetComponent(type); }
		public void SendMessage (string methodName) { go.SendMessage(methodName); }
		public Rigidbody rigidbody { get { return go.rigidbody; } }
		public Renderer renderer { get { return go.renderer; } }
		public Collider collider { get { return go.collider; } }
		public AudioSource audio { get { return go.audio; } }
		public ConstantForce constantForce { get { return go.constantForce; } }
	}

	public class Behaviour : Component
	{
		internal bool isEnabled = true;
		// Behaviours that are off get no Update, FixedUpdate, LateUpdate or OnGUI.
		public bool enabled
		{
			get { return isEnabled; }
			set {
				if (value == isEnabled) return;
				isEnabled = value;
				if (this is MonoBehaviour && go.inScene) Engine.Call((MonoBehaviour)this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Coroutine : YieldInstruction
	{
		internal IEnumerator routine;
		internal int frame;
		internal float due;
	}

	public class MonoBehaviour : Behaviour
	{
		class Invocation { public string method; public float due, rate; }

		internal bool started;
		readonly List<Invocation> invokes = new List<Invocation>();
		readonly List<Coroutine> routines = new List<Coroutine>();

		public void Invoke (string methodName, float time) { InvokeRepeating(methodName, time, -1); }
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			invokes.Add(new Invocation { method = methodName, due = Time.time + time, rate = repeatRate });
		}
		public void CancelInvoke () { invokes.Clear(); }
		public void CancelInvoke (string methodName) { invokes.RemoveAll(i => i.method == methodName); }
		public bool IsInvoking (string methodName) { return invokes.Exists(i => i.method == methodName); }

		// The routine runs at once up to its first yield, as in Unity.
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			Coroutine c = new Coroutine { routine = routine };
			if (Advance(c)) routines.Add(c);
			return c;
		}
		public Coroutine StartCoroutine (string methodName)
		{
			MethodInfo m = Engine.Method(GetType(), methodName, 0);
			return StartCoroutine((IEnumerator)m.Invoke(this, null));
		}

		public static void print (object message) { Debug.Log(message); }

		bool Advance (Coroutine c)
		{
			try {
				if (!c.routine.MoveNext()) return false;
			} catch (Exception e) {
				Engine.Report(this, "coroutine", e);
				return false;
			}
			// Any yielded value other than WaitForSeconds, a Coroutine included, waits one frame,
			// unlike Unity, where yielding a Coroutine waits until it ends.
			WaitForSeconds wait = c.routine.Current as WaitForSeconds;
			c.frame = Engine.frameCount;
			c.due = Time.time + (wait != null ? wait.seconds : 0);
			return true;
		}

		// Due invokes run at most once a frame; waiting coroutines go on in a later frame once
		// their game time has come.
		internal void RunDue ()
		{
			foreach (Invocation i in invokes.ToArray()) {
				if (i.due > Time.time || !invokes.Contains(i) || destroyed) continue;
				if (i.rate < 0) invokes.Remove(i);
				else i.due += i.rate;
				Engine.Call(this, i.method);
			}
			foreach (Coroutine c in routines.ToArray())
				if (!destroyed && c.frame < Engine.frameCount && c.due <= Time.time && !Advance(c)) routines.Remove(c);
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		Vector3 local;
		// Rotation and scale are the object's own: the stand-in does not inherit them.
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 localPosition { get { return local; } set { local = value; } }
		public Vector3 position
		{
			// World position is the parent's world position plus the local offset, with no parent
			// rotation or scale applied, unlike Unity.
			get { return parentTransform ? parentTransform.position + local : local; }
			set { local = parentTransform ? value - parentTransform.position : value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		// Setting the parent keeps the world position.
		public Transform parent
		{
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value) value.children.Add(this);
				position = world;
			}
		}

		public Transform FindChild (string name) { return children.Find(c => c.name == name); }
		/// <summary>
		/// Looks only at direct children with exactly this name, unlike Unity's Transform.Find,
		/// which also takes a path such as a/b.
		/// </summary>
		public Transform Find (string name) { return FindChild(name); }
		public void DetachChildren () { foreach (Transform c in children.ToArray()) c.parent = null; }
		public void LookAt (Transform target) { rotation = Quaternion.LookRotation(target.position - position); }
		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
	}
}
