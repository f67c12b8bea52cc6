// Stand-in for the UnityEngine API (the game engine, which is not on NuGet): the scene's objects and
// components, their lifecycle and messages, PlayerPrefs, Application, Time, Input and the other
// members that the game's scripts call, doing their plain work. EngineHost is the host's part: it
// keeps the scene and drives frames, clicks and level loads as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }
		internal bool destroyed;

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
		public static implicit operator bool(Object o) { return Alive(o); }
		// As in the engine, a destroyed object equals null.
		public static bool operator ==(Object a, Object b) { return ReferenceEquals(a, b) || !Alive(a) && !Alive(b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return ReferenceEquals(this, o); }
		public override int GetHashCode() { return base.GetHashCode(); }
		internal Object Clone() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.AwakeAll();
			return copy;
		}

		public static void Destroy(Object obj)
		{
			if (obj is Component component && component) {
				component.destroyed = true;
				component.gameObject.components.Remove(component);
			}
			if (obj is GameObject go && go) {
				go.transform.parent = null;
				foreach (GameObject g in go.Tree().ToList()) {
					EngineHost.scene.Remove(g);
					g.destroyed = true;
					g.components.ForEach(c => c.destroyed = true);
				}
			}
		}

		public static Object FindObjectOfType(Type type)
		{
			return EngineHost.Components().FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		bool active = true;
		public string tag = "Untagged";
		public int layer;
		public readonly Transform transform;
		public GameObject gameObject { get { return this; } }

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			transform = Add(new Transform());
			EngineHost.scene.Add(this);
		}

		internal bool activeInHierarchy { get { return active && (!transform.parent || transform.parent.gameObject.activeInHierarchy); } }
		internal IEnumerable<GameObject> Tree() { return new[] { this }.Concat(transform.children.SelectMany(t => t.gameObject.Tree())); }

		T Add<T>(T component) where T : Component
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		internal void AwakeAll()
		{
			foreach (Component c in Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components).ToList())
				if (!c.awoken) {
					c.awoken = true;
					c.Call("Awake");
				}
		}

		internal GameObject Copy(Transform parent)
		{
			GameObject copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			foreach (Component c in components.Where(c => !(c is Transform))) {
				Component clone = copy.Add((Component)c.Clone());
				clone.awoken = clone.started = false;
			}
			foreach (Transform child in transform.children)
				child.gameObject.Copy(copy.transform);
			return copy;
		}

		public void SetActive(bool value)
		{
			active = value;
			AwakeAll();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = Add(new T());
			AwakeAll();
			return component;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T[] GetComponentsInChildren<T>() { return Tree().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray(); }

		/// <summary>Calls the method of that name on each component of the object.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToList())
				received |= c.Call(methodName, value);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) { return FindAll(g => g.name == name).FirstOrDefault(); }
		public static GameObject FindGameObjectWithTag(string tag) { return FindGameObjectsWithTag(tag).FirstOrDefault(); }
		public static GameObject[] FindGameObjectsWithTag(string tag) { return FindAll(g => g.tag == tag).ToArray(); }
		static IEnumerable<GameObject> FindAll(Func<GameObject, bool> match) { return EngineHost.scene.Where(g => g.activeInHierarchy && match(g)); }
	}

	public class Component : Object
	{
		internal bool awoken, started;
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public Component GetComponent(Type type) { return gameObject.components.FirstOrDefault(type.IsInstanceOfType); }

		/// <summary>Calls a callback or message by name, as the engine does; false when there is none.</summary>
		internal bool Call(string method, object value = null)
		{
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				object result = m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
				if (result is IEnumerator routine)
					((MonoBehaviour)this).StartCoroutine(routine);
			}
			catch (TargetInvocationException e) {
				Debug.LogError(e.InnerException);
			}
			return true;
		}
	}

	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;

		public Vector3 position {
			get { return parentTransform ? parentTransform.position + localPosition : localPosition; }
			set { localPosition = parentTransform ? value - parentTransform.position : value; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keep = position;
				if (parentTransform)
					parentTransform.children.Remove(this);
				parentTransform = value;
				if (value)
					value.children.Add(this);
				position = keep;
			}
		}

		public Transform root { get { return parentTransform ? parentTransform.root : this; } }
		public Transform Find(string name) { return children.FirstOrDefault(t => t.name == name); }
		public bool IsChildOf(Transform t) { return this == t || parentTransform && parentTransform.IsChildOf(t); }
		public Vector3 TransformPoint(Vector3 point) { return position + point; }
		public Vector3 TransformDirection(Vector3 direction) { return direction; }
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { EngineHost.Step(this, routine); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	/// <summary>The host's part: the scene, and the frame step that calls the scripts.</summary>
	public static class EngineHost
	{
		internal static List<GameObject> scene = new List<GameObject>();
		static List<(MonoBehaviour owner, IEnumerator routine, float wake, int frame)> routines = new List<(MonoBehaviour, IEnumerator, float, int)>();
		static int frame;
		/// <summary>A click at this GUI point reaches the next frame's GUI.Button.</summary>
		public static Vector2? click;
		/// <summary>What GUI and Gizmos drew in the last frame.</summary>
		public static List<string> drawn = new List<string>();
		public static bool quitRequested;

		internal static IEnumerable<Component> Components() { return scene.ToList().SelectMany(g => g.components.ToList()).Where(Live); }
		static bool Live(Component c) { return c && c.gameObject.activeInHierarchy; }

		/// <summary>Takes an object out of the scene to serve as a prefab asset.</summary>
		public static GameObject Asset(GameObject go)
		{
			foreach (GameObject g in go.Tree())
				scene.Remove(g);
			return go;
		}

		/// <summary>Empties the scene and sets time, input and level back to their start.</summary>
		public static void Reset()
		{
			Clear();
			Time.time = Time.deltaTime = Time.fixedTime = 0;
			Application.loadedLevel = 0;
			Application.loadedLevelName = null;
			Application.pending = null;
			Input.touches = new Touch[0];
			click = null;
			quitRequested = false;
			drawn.Clear();
		}

		internal static void Clear()
		{
			scene.ToList().ForEach(Object.Destroy);
			routines.Clear();
		}

		/// <summary>One frame: Start, FixedUpdate, Update, coroutines, LateUpdate, OnGUI, then a requested level load.</summary>
		public static void Frame(float deltaTime = 0.02f)
		{
			frame++;
			Time.deltaTime = deltaTime;
			Time.fixedTime = Time.time += deltaTime;
			drawn.Clear();
			foreach (Component c in Components().ToList())
				if (Live(c) && !c.started) {
					c.started = true;
					c.Call("Start");
				}
			Each("FixedUpdate");
			Each("Update");
			foreach (var r in routines.Where(r => r.frame < frame && r.wake <= Time.time).ToList()) {
				routines.Remove(r);
				if (r.owner)
					Step(r.owner, r.routine);
			}
			Each("LateUpdate");
			Each("OnGUI");
			Each("OnDrawGizmos");
			click = null;
			Application.Apply();
		}

		static void Each(string method)
		{
			foreach (Component c in Components().ToList())
				if (Live(c))
					c.Call(method);
		}

		internal static void Step(MonoBehaviour owner, IEnumerator routine)
		{
			try {
				if (!routine.MoveNext())
					return;
			}
			catch (Exception e) {
				Debug.LogError(e);
				return;
			}
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			routines.Add((owner, routine, Time.time + (wait == null ? 0 : wait.seconds), frame));
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }
		public static string loadedLevelName { get; internal set; }
		internal static object pending;

		public static void LoadLevel(int index) { pending = index; }
		public static void LoadLevel(string name) { pending = name; }
		public static void Quit() { EngineHost.quitRequested = true; }

		// At the end of the frame the scene is cleared; the host builds the level named here.
		internal static void Apply()
		{
			if (pending == null)
				return;
			EngineHost.Clear();
			loadedLevel = pending is int index ? index : -1;
			loadedLevelName = pending as string;
			pending = null;
		}
	}

	public static class PlayerPrefs
	{
		const string File = "PlayerPrefs.txt";
		static Dictionary<string, object> prefs = Read();

		static Dictionary<string, object> Read()
		{
			Dictionary<string, object> read = new Dictionary<string, object>();
			if (System.IO.File.Exists(File))
				foreach (string[] p in System.IO.File.ReadAllLines(File).Select(l => l.Split('\t')))
					read[p[0]] = p[1] == "i" ? int.Parse(p[2]) : p[1] == "f" ? float.Parse(p[2], CultureInfo.InvariantCulture) : (object)p[2];
			return read;
		}

		public static int GetInt(string key) { return prefs.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return prefs.TryGetValue(key, out object v) && v is float f ? f : 0; }
		public static string GetString(string key) { return prefs.TryGetValue(key, out object v) && v is string s ? s : ""; }
		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }

		public static void Save()
		{
			System.IO.File.WriteAllLines(File, prefs.Select(p => p.Key + "\t" + (p.Value is int ? "i" : p.Value is float ? "f" : "s") + "\t" + Convert.ToString(p.Value, CultureInfo.InvariantCulture)));
		}
	}

	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float fixedTime { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>Set by the host.</summary>
		public static Touch[] touches = new Touch[0];
	}

	public static class Screen
	{
		public static int width = 1024, height = 768;
	}

	public static class QualitySettings
	{
		public static string[] names = { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		static int level;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public static class Random
	{
		static System.Random random = new System.Random();
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class Mathf
	{
		public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
		public static float Abs(float f) { return Math.Abs(f); }
		public static bool Approximately(float a, float b) { return Math.Abs(a - b) < 1e-6f; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine(message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	public class TooltipAttribute : Attribute { public TooltipAttribute(string tooltip) { } }
}
