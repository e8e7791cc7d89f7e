using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a fresh stand-in world: no objects, empty PlayerPrefs, and the game's statics
/// back at the values they start with.
/// </summary>
public abstract class World : IDisposable
{
	static Dictionary<FieldInfo, object> initialStatics;

	protected World()
	{
		if (initialStatics == null)
			initialStatics = typeof(GameManager).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (KeyValuePair<FieldInfo, object> s in initialStatics)
			s.Key.SetValue(null, s.Value is ICollection && !(s.Value is Array) ? Activator.CreateInstance(s.Value.GetType()) : s.Value is Array ? ((Array)s.Value).Clone() : s.Value);
		Host.Reset();
		Steamworks.SteamUserStats.Clear();
	}

	public virtual void Dispose() { }

	protected static GameObject Make(string name, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent;
		return go;
	}

	protected static T Make<T>(string name, Transform parent = null) where T : Component
	{
		return Make(name, parent).AddComponent<T>();
	}

	/// <summary>Presses a key or button for one frame and lets it go the next.</summary>
	protected static void Press(object key)
	{
		Input.Hold(key);
		Host.Frame();
		Input.Hold(key, false);
		Host.Frame();
	}
}
