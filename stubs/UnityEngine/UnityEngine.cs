// A plain stand-in for the Unity engine, written from the game's own calls: only the members that
// the scripts and the example use. It draws nothing, plays no sound and reads no input or scene
// files; the host builds the scenes in code, sends taps and drags as messages and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 right => new Vector2(1, 0);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
	}

	// Nothing turns here: a rotation is only passed on.
	public struct Quaternion
	{
		public static Quaternion identity => default;
	}

	public class Object
	{
		public string name;

		// A copy of the prefab, with its name, tag and a copy of each component, put into the scene.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name) { tag = original.tag };
			copy.transform.position = position;
			foreach (var component in original.components)
			{
				var clone = (Component)component.Clone();
				clone.gameObject = copy;
				clone.started = false;
				copy.components.Add(clone);
			}
			copy.SendMessage("Awake");
			return copy;
		}

		public static void Destroy(GameObject obj)
		{
			// Removed at once here; Unity defers destruction until after the current update loop.
			obj.destroyed = true;
			Scene.objects.Remove(obj);
		}
	}

	public class Transform
	{
		public Vector3 position;
		public void Translate(Vector3 translation) => position += translation;
	}

	// A new GameObject joins the scene, as in Unity.
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform = new Transform();
		internal readonly List<Component> components = new List<Component>();
		internal bool destroyed;

		public GameObject(string name)
		{
			this.name = name;
			Scene.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var component = new T { gameObject = this };
			components.Add(component);
			Scene.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public static GameObject Find(string name) => Scene.objects.Find(o => o.name == name);

		// Calls the method of that name on each component that has one.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var component in components.ToList())
				Scene.Send(component, methodName, value);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		internal object Clone() => MemberwiseClone();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) => Scene.Run(this, routine);
	}

	// A unit box in x and y around its object's position.
	public class Collider : Component { }

	public class GUIText : Component
	{
		public string text;
		public int fontSize;
	}

	public class AudioClip : Object { }

	// Plays no sound: it only knows that it was told to.
	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Time
	{
		public static float time { get; internal set; }
		/// <summary>
		/// Fixed here; in Unity it is the length of the last frame.
		/// </summary>
		public static float deltaTime => 0.02f;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Screen
	{
		/// <summary>
		/// Read-only in Unity; settable here for the host.
		/// </summary>
		public static int width { get; set; }
	}

	// Kept in memory for as long as the process runs.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static int GetInt(string key) => prefs.GetValueOrDefault(key) is int value ? value : 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static float GetFloat(string key) => prefs.GetValueOrDefault(key) is float value ? value : 0;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
	}

	public static class Application
	{
		// Set by the host: the builder of each level's scene, by index, since no scene files are read.
		public static Action[] levels;
		public static int loadedLevel { get; private set; }

		public static void LoadLevel(int index)
		{
			Scene.Clear();
			loadedLevel = index;
			levels[index]();
		}
	}

	// The loaded scene and the player loop.
	public static class Scene
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<(MonoBehaviour owner, IEnumerator routine, float due)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		// Runs one frame of fixed length.
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			foreach (var component in Components().Where(c => !c.started))
			{
				component.started = true;
				Send(component, "Start");
			}
			Broadcast("FixedUpdate");
			var colliders = Components().OfType<Collider>().ToList();
			for (int i = 0; i < colliders.Count; i++)
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Vector3 a = colliders[i].transform.position, b = colliders[j].transform.position;
					// Sent on every frame while the boxes overlap, unlike Unity, which sends it
					// once when they first touch.
					if (Math.Abs(a.x - b.x) < 1 && Math.Abs(a.y - b.y) < 1)
					{
						colliders[i].gameObject.SendMessage("OnTriggerEnter", colliders[j]);
						colliders[j].gameObject.SendMessage("OnTriggerEnter", colliders[i]);
					}
				}
			Broadcast("Update");
			foreach (var due in routines.Where(r => r.due <= Time.time).ToList())
			{
				routines.Remove(due);
				Run(due.owner, due.routine);
			}
			Broadcast("OnGUI");
		}

		static List<Component> Components() => objects.SelectMany(o => o.components).ToList();

		static void Broadcast(string message)
		{
			foreach (var component in Components().Where(c => c.started))
				Send(component, message);
		}

		// A destroyed object gets no further message.
		internal static void Send(Component component, string message, params object[] args)
		{
			if (component.gameObject.destroyed)
				return;
			var key = (component.GetType(), message);
			if (!methods.TryGetValue(key, out var method))
				methods[key] = method = component.GetType().GetMethod(message);
			method?.Invoke(component, method.GetParameters().Length == 0 ? null : args);
		}

		// Runs the routine to its next yield, and has it resumed when its wait has passed.
		internal static void Run(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.destroyed && routine.MoveNext())
				routines.Add((owner, routine, Time.time + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
		}

		internal static void Clear()
		{
			objects.ForEach(o => o.destroyed = true);
			objects.Clear();
			routines.Clear();
		}
	}
}
