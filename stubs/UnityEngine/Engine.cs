// Stand-in for the Unity engine (UnityEngine), not the engine: objects, components and the frame
// that the game's scripts rely on. Engine is the host's side of it (scene loads, frames, input),
// which the example drives as Unity's player would.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		/// <summary>
		/// Unity also overloads == so that a destroyed object equals null; this stub does not, so
		/// only this bool test, not == null, sees a destroyed object.
		/// </summary>
		public static implicit operator bool(Object obj) { return obj != null && !obj.destroyed; }

		/// <summary>
		/// Only this object is marked kept and its children are not, so Load destroys them, unlike
		/// Unity, which keeps the whole hierarchy.
		/// </summary>
		public static void DontDestroyOnLoad(Object target)
		{
			((target as GameObject) ?? ((Component)target).gameObject).kept = true;
		}

		/// <summary>Clones a component's object with its components' field values and wakes the clone.</summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			// A GameObject passed here throws InvalidCastException, unlike Unity, which clones it;
			// children are not cloned here, and fields are copied shallowly.
			Component source = (Component)(Object)original;
			GameObject clone = new GameObject(source.gameObject.name + "(Clone)");
			Component result = null;
			foreach (Component component in source.gameObject.components)
			{
				Component copy = (Component)component.MemberwiseClone();
				copy.gameObject = clone;
				if (copy is MonoBehaviour behaviour) behaviour.awake = behaviour.started = false;
				clone.components.Add(copy);
				if (component == source) result = copy;
			}
			Engine.WakeAll();
			return (T)(Object)result;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public readonly Transform transform;
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive(bool value)
		{
			active = value;
			Engine.WakeAll();
		}

		public static GameObject Find(string name)
		{
			// Matches the whole name only; Unity also reads a name containing '/' as a path
			// through the hierarchy.
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			Engine.WakeAll();
			return component;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }
		public Component GetComponent(string type) { return components.FirstOrDefault(c => c.GetType().Name == type); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T[] GetComponents<T>() { return gameObject.GetComponents<T>(); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
		public Transform parent;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;
	}

	public static class Engine
	{
		public static TextWriter output = Console.Out;
		/// <summary>Builds the scene of that name, as Unity loads it from its scene file.</summary>
		public static Action<string> buildScene;
		public static string scene;
		public static bool quit, tap, escape;
		/// <summary>The IMGUI control the player clicks in the next frame.</summary>
		public static string click;
		/// <summary>What Box and Button drew in the last OnGUI pass.</summary>
		public static readonly List<string> drawn = new List<string>();
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static string pending;
		static bool loading;
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		public static void Say(string line) { output.WriteLine(line); }

		public static IEnumerable<T> All<T>()
		{
			return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>();
		}

		public static void Reset()
		{
			objects.Clear();
			drawn.Clear();
			pending = click = null;
			quit = tap = escape = false;
			Social.Active = null;
			GUI.FocusControl(null);
		}

		/// <summary>Every object not kept by DontDestroyOnLoad goes; then the scene is built and woken.</summary>
		public static void Load(string name)
		{
			foreach (GameObject gone in objects.Where(o => !o.kept).ToList())
			{
				gone.destroyed = true;
				gone.components.ForEach(c => c.destroyed = true);
				objects.Remove(gone);
			}
			scene = name;
			drawn.Clear();
			Say("scene: " + name);
			loading = true;
			buildScene(name);
			loading = false;
			WakeAll();
		}

		internal static void WakeAll()
		{
			if (loading) return;
			foreach (MonoBehaviour behaviour in All<MonoBehaviour>().Where(b => !b.awake).ToList())
			{
				behaviour.awake = true;
				Send(behaviour, "Awake");
			}
		}

		/// <summary>One frame: Start where due, then Update, then OnGUI, in creation order; a level load at its end.</summary>
		public static void Frame()
		{
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = All<MonoBehaviour>().ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
			{
				if (!Alive(behaviour)) continue;
				behaviour.started = true;
				Send(behaviour, "Start");
			}
			foreach (MonoBehaviour behaviour in live) if (Alive(behaviour)) Send(behaviour, "Update");
			drawn.Clear();
			// OnGUI runs once per frame here, whereas Unity calls it for each GUI event, such as
			// layout and repaint.
			foreach (MonoBehaviour behaviour in live) if (Alive(behaviour)) Send(behaviour, "OnGUI");
			tap = escape = false;
			click = null;
			if (pending != null)
			{
				string next = pending;
				pending = null;
				Load(next);
			}
		}

		static bool Alive(MonoBehaviour behaviour) { return !behaviour.destroyed && behaviour.gameObject.activeInHierarchy; }

		static void Send(MonoBehaviour behaviour, string message)
		{
			(Type, string) key = (behaviour.GetType(), message);
			if (!messages.TryGetValue(key, out MethodInfo method))
			{
				messages[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			}
			method?.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
