// Stand-in for the parts of Unity that the scripts call; Engine plays the level.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
	public string name;

	public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();

	public static T[] FindObjectsOfType<T>() =>
		Engine.objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<T>().ToArray();

	/// <summary>
	/// Makes a bare object with the clone name and position only, unlike Unity, which copies the
	/// original's components and children and applies the rotation.
	/// </summary>
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) =>
		new GameObject(original.name + "(Clone)") { transform = { position = position } };
}

public class GameObject : Object
{
	public string tag;
	public bool activeSelf = true;
	public List<Component> components = new();
	public Transform transform;

	public GameObject(string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		Engine.objects.Add(this);
	}

	public T AddComponent<T>() where T : Component, new()
	{
		var component = new T { gameObject = this };
		components.Add(component);
		component.Call("Awake");
		return component;
	}

	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
	public bool CompareTag(string tag) => this.tag == tag;
	public void SetActive(bool value) => activeSelf = value;
	public void SendMessage(string method, object value) => components.ForEach(c => c.Call(method, value));
	public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
	public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(o => o.activeSelf && o.tag == tag);
}

public class Component : Object
{
	public GameObject gameObject;

	public T GetComponent<T>() => gameObject.GetComponent<T>();
	public bool CompareTag(string tag) => gameObject.CompareTag(tag);

	/// <summary>
	/// Finds only non-public instance methods, so a public message handler, Start or Awake is never
	/// called here, unlike Unity's SendMessage, which calls matching methods of any access.
	/// </summary>
	internal void Call(string method, params object[] values) => GetType()
		.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, values);
}

public class Transform : Component
{
	public Vector3 position, eulerAngles;
	public Transform parent;

	public Transform GetChild(int index) => Engine.objects.Select(o => o.transform).Where(t => t.parent == this).ElementAt(index);
}

public class MonoBehaviour : Component
{
	public void StartCoroutine(IEnumerator routine) => Engine.Resume(routine);
}

public class Camera : Component { }
public class Collider : Component { }

public class Rigidbody : Component
{
	public Vector3 velocity;

	/// <summary>
	/// Changes velocity at once by force times 0.02, unlike Unity, which applies the force in the
	/// physics step and divides by mass.
	/// </summary>
	public void AddForce(Vector3 force) => velocity += force * 0.02f;
	public void MoveRotation(Quaternion rotation) => gameObject.transform.eulerAngles = rotation.eulerAngles;
}

public class Collision { public GameObject gameObject; public ContactPoint[] contacts; }
public struct ContactPoint { public Vector3 point; }

public record struct Vector3(float x, float y, float z)
{
	public static Vector3 up => new(0, 1, 0);
	public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
	public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public record struct Quaternion(Vector3 eulerAngles)
{
	public static Quaternion identity => default;
	public static Quaternion Euler(float x, float y, float z) => new(new(x, y, z));
}

public record WaitForSeconds(float seconds);

public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }

public static class PlayerPrefs
{
	static Dictionary<string, int> ints = new();

	public static int GetInt(string key) => ints.GetValueOrDefault(key);
	public static void SetInt(string key, int value) => ints[key] = value;
}

public static class Engine
{
	public static List<GameObject> objects = new();
	static HashSet<MonoBehaviour> started = new();
	static Dictionary<IEnumerator, float> waiting = new();
	static float time;

	internal static void Resume(IEnumerator routine)
	{
		if (routine.MoveNext()) waiting[routine] = time + ((routine.Current as WaitForSeconds)?.seconds ?? 0);
	}

	public static void Play(float seconds)
	{
		for (float end = time + seconds; time < end; time += 1 / 64f)
		{
			foreach (var script in Object.FindObjectsOfType<MonoBehaviour>())
				if (started.Add(script)) script.Call("Start");
			foreach (var (routine, at) in waiting.ToList())
				if (at <= time && waiting.Remove(routine)) Resume(routine);
		}
	}
}
