// Stand-in for the Unity engine: a plain scene of objects and scripts.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Component {
	public GameObject gameObject;
	public Transform transform => gameObject.transform;
	public string name => gameObject.name;
}

public class MonoBehaviour : Component {
	/// <summary>
	/// Removes at once and sends OnDisable; Unity defers destruction to frame end.
	/// </summary>
	public static void Destroy(GameObject obj){
		GameObject.scene.Remove(obj);
		obj.SendMessage("OnDisable");
	}
}

public class Collider : Component {
}

public class Collision {
	public GameObject gameObject;
}

public class GameObject {
	internal static List<GameObject> scene = new();
	List<Component> components = new();
	public string name, tag;
	public Transform transform = new();

	public GameObject(string name){
		this.name = name;
		scene.Add(this);
	}

	public static GameObject Find(string name) => scene.Find(go => go.name == name);

	public T AddComponent<T>() where T : Component, new(){
		T component = new T { gameObject = this };
		components.Add(component);
		return component;
	}

	public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

	public void SendMessage(string methodName, object value = null){
		foreach(Component c in components){
			MethodInfo method = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			method?.Invoke(c, value == null ? null : new[]{value});
		}
	}
}

public class Transform {
	public Vector3 position;

	public void Translate(float x, float y, float z){
		position.x += x;
		position.y += y;
		position.z += z;
	}
}

public struct Vector2 {
	public float x, y;
}

public struct Vector3 {
	public float x, y, z;
	public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
}

public struct Ray {
	public Vector2 origin;
}

public struct RaycastHit {
	public Collider collider;
}

public class Camera {
	public static Camera main = new();

	public Ray ScreenPointToRay(Vector2 point) => new Ray { origin = point };
}

public class Physics {
	public static bool Raycast(Ray ray, out RaycastHit hit){
		// Hits only an object at exactly the ray's x and y, not a Unity physics cast.
		GameObject go = GameObject.scene.Find(o => o.transform.position.x == ray.origin.x && o.transform.position.y == ray.origin.y);
		hit.collider = (Collider)go?.GetComponent("Collider");
		return hit.collider != null;
	}
}

public class Random {
	static System.Random random = new();

	public static int Range(int min, int max) => random.Next(min, max);
}

public class Time {
	/// <summary>
	/// Writable here; Unity's deltaTime is read-only and set by the engine.
	/// </summary>
	public static float deltaTime;
}

public class Debug {
	public static void Log(object message) => System.Console.WriteLine(message);
}
