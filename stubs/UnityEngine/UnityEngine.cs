// Stand-in for the Unity engine, for building and running this project's scripts here: only the
// members the scripts call, and what a host needs to drive them (a scene of objects, keys, messages,
// frames). No rendering, physics or anything else of Unity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 down => new Vector3(0, -1, 0);

		public static Vector3 operator *(Vector3 v, float f) => new Vector3(v.x * f, v.y * f, v.z * f);

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			t = Math.Clamp(t, 0f, 1f);
			return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}
	}

	public class Object
	{
		public string name;
	}

	public class Texture : Object { }

	public class Material
	{
		public Texture mainTexture;
	}

	public class Transform
	{
		public Vector3 position;
		// The turns so far in degrees about x, y and z, added up and not wrapped.
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class Renderer : Behaviour
	{
		public Material material = new Material();
	}

	public class TextMesh : Component
	{
		public string text;
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string tag;
		public bool active = true;
		public readonly Transform transform = new Transform();

		public GameObject(string name)
		{
			this.name = name;
			scene.Add(this);
		}

		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) => scene.Where(o => o.active && o.tag == tag).ToArray();

		// Calls the named method, public or private, on each of this object's behaviours that has it.
		public void SendMessage(string methodName, object value)
		{
			var receivers = Receivers(methodName).ToList();
			if (receivers.Count == 0) throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
			foreach (var (behaviour, method) in receivers) Call(behaviour, method, value);
		}

		internal IEnumerable<(MonoBehaviour, MethodInfo)> Receivers(string methodName) =>
			from behaviour in components.OfType<MonoBehaviour>()
			let method = behaviour.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
			where method != null
			select (behaviour, method);

		internal static void Call(MonoBehaviour behaviour, MethodInfo method, params object[] args) =>
			method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, args, null);
	}

	public static class Input
	{
		// Set by the host: the key pressed in this frame, and the device's acceleration.
		public static string keyDown;
		public static Vector3 acceleration;

		public static bool GetKeyDown(string name) => name == keyDown;
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Screen
	{
		public static int height;
	}

	// The host's part of the Unity player: starts scenes and runs frames.
	public static class Player
	{
		// Drops the objects of the scene before.
		public static void NewScene() => GameObject.scene.Clear();

		// One frame: Update on every enabled behaviour of every active object, then LateUpdate.
		public static void Frame(string keyDown, float deltaTime)
		{
			Input.keyDown = keyDown;
			Time.deltaTime = deltaTime;
			foreach (var step in new[] { "Update", "LateUpdate" })
				foreach (var obj in GameObject.scene.Where(o => o.active).ToList())
					foreach (var (behaviour, method) in obj.Receivers(step).ToList())
						if (behaviour.enabled) GameObject.Call(behaviour, method);
			Input.keyDown = null;
		}
	}
}
