// Engine stand-in (not Unity's code): the host part. The example and the tests build a scene's objects
// in code, wake them and run frames here; it calls the scripts' lifecycle methods, Invoke, Destroy and
// level loads as the engine's player loop would, and keeps the errors the scripts log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		internal class Pending
		{
			public MonoBehaviour target;
			public string method;
			public float time;
			public Pending(MonoBehaviour target, string method, float time) { this.target = target; this.method = method; this.time = time; }
		}

		internal static List<GameObject> sceneObjects = new List<GameObject>();
		internal static List<Pending> invokes = new List<Pending>();
		internal static List<KeyValuePair<float, Object>> destroyQueue = new List<KeyValuePair<float, Object>>();
		internal static bool building = true;
		static readonly Dictionary<Tuple<Type, string>, MethodInfo> methods = new Dictionary<Tuple<Type, string>, MethodInfo>();

		/// <summary>Errors and exceptions the scripts logged, as the console would show them.</summary>
		public static readonly List<string> Errors = new List<string>();
		/// <summary>Called with the level's name when Application.LoadLevel ends a scene, to build the next one.</summary>
		public static Action<string> BuildLevel;

		/// <summary>A fresh world: no objects, time at zero, no input, empty PlayerPrefs, no Steam.</summary>
		public static void Reset()
		{
			sceneObjects.Clear();
			invokes.Clear();
			destroyQueue.Clear();
			Errors.Clear();
			BuildLevel = null;
			building = true;
			Time.Reset();
			Input.Reset();
			PlayerPrefs.DeleteAll();
			Application.Reset();
			Screen.Reset();
			QualitySettings.SetQualityLevel(0);
			SteamManager.instance = null; // the last world's Steam, whose SteamManager was never destroyed
		}

		/// <summary>A template object for Instantiate, as a prefab asset is: it never runs.</summary>
		public static GameObject Prefab(string name)
		{
			GameObject go = new GameObject(name);
			go.prefabRoot = true;
			return go;
		}

		/// <summary>Wakes every object built since the last wake, as a loaded scene does.</summary>
		public static void Wake()
		{
			building = false;
			foreach (GameObject go in sceneObjects.ToList())
				if (go && go.transform.parent == null && !go.IsPrefab) Wake(go);
		}

		internal static void Wake(GameObject go)
		{
			if (building || go.IsPrefab || !go.activeInHierarchy) return;
			foreach (Component c in go.components.ToList()) Wake(c);
			foreach (Transform child in go.transform) Wake(child.gameObject);
		}

		internal static void Wake(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b == null || b.awoken || b.destroyed || b.gameObject.IsPrefab || !b.gameObject.activeInHierarchy) return;
			b.awoken = true;
			Call(b, "Awake", null);
			if (b.enabled && !b.destroyed) Call(b, "OnEnable", null);
		}

		internal static void ActiveChanged(GameObject go, bool active)
		{
			if (building || go.IsPrefab) return;
			foreach (MonoBehaviour b in go.GetComponentsInChildren<MonoBehaviour>(true))
			{
				GameObject o = b.gameObject;
				while (o != go && o.activeSelf) o = o.transform.parent.gameObject;
				if (o != go) continue;
				if (!b.awoken) Wake(b);
				else if (b.enabled) Call(b, active ? "OnEnable" : "OnDisable", null);
			}
		}

		internal static void EnabledChanged(MonoBehaviour b, bool enabled)
		{
			if (building) return;
			if (!b.awoken) Wake(b);
			else Call(b, enabled ? "OnEnable" : "OnDisable", null);
		}

		/// <summary>Calls a script's method by name (with no argument or one) and logs what it throws.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value)
		{
			Tuple<Type, string> key = Tuple.Create(b.GetType(), name);
			MethodInfo m;
			if (!methods.TryGetValue(key, out m))
			{
				for (Type t = b.GetType(); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.Where(x => x.Name == name && x.GetParameters().Length <= 1)
						.OrderByDescending(x => x.GetParameters().Length == (value == null ? 0 : 1)).FirstOrDefault();
				methods[key] = m;
			}
			if (m == null) return false;
			try
			{
				m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.LogException(e.InnerException);
			}
			return true;
		}

		/// <summary>Runs one frame of the given length in seconds (scaled by Time.timeScale).</summary>
		public static void Frame(float seconds = 1f / 60f)
		{
			if (building) Wake();
			Time.Advance(seconds);
			List<MonoBehaviour> running = sceneObjects.ToList().Where(go => go && !go.IsPrefab && go.activeInHierarchy)
				.SelectMany(go => go.components.OfType<MonoBehaviour>()).Where(b => b.awoken).ToList();
			Phase(running, "Start");
			if (Time.timeScale > 0) Phase(running, "FixedUpdate");
			Phase(running, "Update");
			foreach (Pending p in invokes.Where(x => x.time <= Time.time).OrderBy(x => x.time).ToList())
			{
				invokes.Remove(p);
				if (p.target) Call(p.target, p.method, null);
			}
			Phase(running, "LateUpdate");
			foreach (KeyValuePair<float, Object> d in destroyQueue.Where(x => x.Key <= Time.time).ToList())
			{
				destroyQueue.Remove(d);
				DestroyNow(d.Value);
			}
			Input.EndFrame();
			string level = Application.TakeLevelToLoad();
			if (level != null) LoadLevel(level);
		}

		// Calls a lifecycle method on the behaviours still enabled and active; Start once, before the first Update.
		static void Phase(List<MonoBehaviour> running, string method)
		{
			foreach (MonoBehaviour b in running)
				if (b.enabled && !b.destroyed && b.gameObject.activeInHierarchy && b.started == (method != "Start"))
				{
					if (method == "Start") b.started = true;
					Call(b, method, null);
				}
		}

		/// <summary>Runs frames for the given time in seconds of unscaled time.</summary>
		public static void Run(float seconds, float frame = 1f / 60f)
		{
			for (float t = 0; t < seconds; t += frame) Frame(frame);
		}

		static void LoadLevel(string level)
		{
			foreach (GameObject go in sceneObjects.ToList())
				if (go && go.transform.parent == null && !go.keptOnLoad && !go.IsPrefab) DestroyNow(go);
			sceneObjects.RemoveAll(go => !go);
			invokes.RemoveAll(p => !p.target);
			building = true;
			if (BuildLevel != null) BuildLevel(level);
			Wake();
		}

		internal static void DestroyNow(Object o)
		{
			if (!o) return;
			GameObject go = o as GameObject;
			if (go == null)
			{
				Component c = (Component)o;
				if (c is MonoBehaviour && ((MonoBehaviour)c).awoken && c.gameObject.activeInHierarchy)
				{
					if (((MonoBehaviour)c).enabled) Call((MonoBehaviour)c, "OnDisable", null);
					Call((MonoBehaviour)c, "OnDestroy", null);
				}
				c.destroyed = true;
				c.gameObject.components.Remove(c);
				return;
			}
			foreach (Transform child in go.transform) DestroyNow(child.gameObject);
			foreach (Component c in go.components.ToList())
				if (!(c is Transform)) DestroyNow(c);
			go.transform.SetParentLocal(null);
			go.transform.destroyed = true;
			go.destroyed = true;
			sceneObjects.Remove(go);
		}
	}
}
