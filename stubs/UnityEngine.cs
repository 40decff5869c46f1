// A plain stand-in for the Unity engine.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Object { public static implicit operator bool(Object o) => o is not null; }
public class Component : Object { public GameObject gameObject; public AudioSource audio => gameObject.audio; }
public class Collider : Component { }
public class GUITexture : Component { public Color color; }
public class GUIText : Component { public Material material = new(); }
public class Material { public Color color = new() { a = 1 }; }
public struct Color { public float a; }
public class AudioSource : Component { public float volume = 1; public bool enabled = true, isPlaying = true; public void Pause() => isPlaying = false; }
public class WaitForSeconds(float seconds) { public float seconds = seconds; }
public static class Time { public static float time, deltaTime; }
/// <summary>
/// Quit here only clears isPlaying, which the frame loops poll. Unity's Quit closes the player and
/// is ignored in the editor.
/// </summary>
public static class Application { public static bool isPlaying = true; public static void Quit() => isPlaying = false; }

public class GameObject : Object
{
	static List<GameObject> all = new();
	List<Component> components = new();
	public string name, tag;
	public GameObject(string name) { this.name = name; all.Add(this); }
	public static GameObject Find(string name) => all.Find(o => o.name == name);
	public bool CompareTag(string tag) => this.tag == tag;
	public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
	public AudioSource audio => GetComponent<AudioSource>();
	public GUITexture guiTexture => GetComponent<GUITexture>();
	public GUIText guiText => GetComponent<GUIText>();
	public T AddComponent<T>() where T : Component, new()
	{
		T component = new() { gameObject = this };
		components.Add(component);
		// Only a public Awake is called here, unlike Unity, which calls Awake whatever its access.
		typeof(T).GetMethod("Awake")?.Invoke(component, null);
		return component;
	}
}

public class MonoBehaviour : Component
{
	static List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new();
	public void StartCoroutine(IEnumerator routine)
	{
		if (routine.MoveNext()) routines.Add((this, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
	}
	public static void Step(float deltaTime)
	{
		Time.time += Time.deltaTime = deltaTime;
		var due = routines.FindAll(r => r.due <= Time.time);
		routines.RemoveAll(due.Contains);
		due.ForEach(r => r.owner.StartCoroutine(r.routine));
	}
}
