// Plain stand-in for the Unity engine: the level's components, run a frame at a time by the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;
public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
	public static Vector2 operator +(Vector2 a, Vector2 b) => new(a.x + b.x, a.y + b.y);
	public static Vector2 operator -(Vector2 a, Vector2 b) => new(a.x - b.x, a.y - b.y);
}
public class Object {
	public static T FindObjectOfType<T>() => Application.level.OfType<T>().FirstOrDefault();
	public static T Instantiate<T>(T original) where T : Component => Copy(original.gameObject, null).GetComponent<T>();
	/// <summary>
	/// Removes at once and spares children, unlike Unity, which destroys them too at frame end.
	/// </summary>
	public static void Destroy(GameObject g) => Application.level.RemoveAll(g.components.Contains);
	/// <summary>
	/// Unlike Unity, a copy keeps local position but not scale, and a started component's copy
	/// never gets Start.
	/// </summary>
	static GameObject Copy(GameObject source, Transform parent) {
		GameObject g = new();
		foreach (Component c in source.components.Skip(1)) g.Add((Component)c.MemberwiseClone());
		g.transform.localPosition = source.transform.localPosition;
		g.transform.parent = parent;
		source.transform.children.ForEach(c => Copy(c.gameObject, g.transform));
		return g;
	}
}
public class GameObject : Object {
	public List<Component> components = new();
	public Transform transform;
	public GameObject() { transform = AddComponent<Transform>(); }
	public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	internal Component Add(Component c) { c.gameObject = this; components.Add(c); Application.level.Add(c); c.SendMessage("Awake"); return c; }
}
public class Component : Object {
	public GameObject gameObject;
	internal bool started;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
	/// <summary>
	/// Calls only this component, not every script on the object as in Unity.
	/// </summary>
	public void SendMessage(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
}
public class MonoBehaviour : Component { }
public class Transform : Component {
	Transform p;
	public List<Transform> children = new();
	public Vector2 localPosition, localScale = new(1, 1);
	/// <summary>
	/// Keeps local position, where Unity keeps world position.
	/// </summary>
	public Transform parent { get => p; set { p?.children.Remove(this); p = value; value?.children.Add(this); } }
	public Vector2 position { get => localPosition + (p?.position ?? default); set => localPosition = value - (p?.position ?? default); }
}
public class Animator : Component { public void SetTrigger(string name) { } }
public class AudioClip { public string name; }
public class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector2 position) => Console.WriteLine("sound " + clip.name); }
public static class Input { public static Vector2 mousePosition; }
public static class Time { public static float deltaTime = 1 / 60f; }
public static class Random { static System.Random random = new(); public static int Range(int min, int max) => random.Next(min, max); }
public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
public static class Application {
	public static string loadedLevelName;
	public static List<Component> level = new();
	public static void LoadLevel(string name) { level.Clear(); loadedLevelName = name; }
	public static void Frame() {
		foreach (Component c in level.ToArray()) if (level.Contains(c)) {
			if (!c.started) { c.started = true; c.SendMessage("Start"); }
			c.SendMessage("Update");
		}
		foreach (Component c in level.ToArray()) if (level.Contains(c)) c.SendMessage("LateUpdate");
	}
}
