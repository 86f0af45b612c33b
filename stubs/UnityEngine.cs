// Stand-in for the Unity engine, in 2D: what the scripts call, and the scene and frames that run them.
using System.Collections.Generic;
using System.Linq;
using static System.Reflection.BindingFlags;

namespace UnityEngine {

public class Object {
	public string name;

	static GameObject Owner(Object o) => o as GameObject ?? ((Component)o).gameObject;

	public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
		GameObject from = Owner(original), copy = new GameObject(from.name);
		copy.components = from.components.ConvertAll(c => (Component)c.MemberwiseClone());
		copy.components.ForEach(c => c.gameObject = copy);
		copy.transform.position = position;
		copy.transform.rotation = rotation;
		return original is Component c ? copy.components[from.components.IndexOf(c)] : copy;
	}

	public static void Destroy(Object o, float t = 0) { Owner(o).destroyAt = Engine.time + t; }
}

public class Component : Object {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class GameObject : Object {
	internal List<Component> components = new();
	internal float? destroyAt;

	public GameObject(string name) {
		this.name = name;
		AddComponent<Transform>();
		Engine.scene.Add(this);
	}

	public Transform transform => GetComponent<Transform>();
	public Rigidbody2D rigidbody2D => GetComponent<Rigidbody2D>();
	public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

	public T AddComponent<T>() where T : Component, new() {
		T c = new T { gameObject = this };
		components.Add(c);
		return c;
	}
}

public class Transform : Component {
	public Vector3 position;
	public Quaternion rotation;
	public void Translate(Vector3 v) { position += v; }
}

public class Rigidbody2D : Component {
	public Vector2 force;
	/// <summary>
	/// Only sums the force for later reading; nothing moves, unlike Unity, where the force drives
	/// the physics body.
	/// </summary>
	public void AddForce(Vector2 f) { force.x += f.x; force.y += f.y; }
}

public class SpriteRenderer : Component { public Sprite sprite; }
public class Sprite : Object { }
public class AudioClip : Object { }

public class AudioSource : Component {
	/// <summary>
	/// Prints the clip name and point instead of playing sound, as Unity would.
	/// </summary>
	public static void PlayClipAtPoint(AudioClip clip, Vector3 at) => System.Console.WriteLine("play " + clip.name + " at " + at);
}

public struct Vector3 {
	public float x, y;
	/// <summary>
	/// z is dropped here, while Unity's Vector3 keeps it.
	/// </summary>
	public Vector3(float x, float y, float z) { this.x = x; this.y = y; }
	public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, 0);
	public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, 0);
	public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, 0);
	public override string ToString() => x.ToString("0.##") + "," + y.ToString("0.##");
}

public struct Vector2 {
	public float x, y;
	public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Quaternion { }

public static class Time { public static float deltaTime; }

public static class Random {
	static System.Random random = new();
	public static int Range(int min, int max) => random.Next(min, max);
	// Both bounds can come out.
	public static float Range(float min, float max) => min + (max - min) * random.Next(16777217) / 16777216f;
}

public static class Engine {
	public static List<GameObject> scene = new();
	internal static float time;
	static HashSet<Component> started = new();

	public static void Step(float seconds) {
		Time.deltaTime = seconds;
		time += seconds;
		// Update and FixedUpdate each run once per Step whatever its length, whereas Unity runs
		// FixedUpdate on its own fixed timestep, zero or more times per frame.
		foreach (Component c in scene.SelectMany(g => g.components).ToList()) {
			if (started.Add(c)) Call(c, "Start");
			Call(c, "Update");
			Call(c, "FixedUpdate");
		}
		foreach (GameObject g in scene.FindAll(g => g.destroyAt <= time)) {
			scene.Remove(g);
			g.components.ForEach(c => Call(c, "OnDestroy"));
		}
	}

	static void Call(Component c, string method) => c.GetType().GetMethod(method, Instance | NonPublic)?.Invoke(c, null);
}
}
