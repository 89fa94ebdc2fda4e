// Stand-in for the Unity engine (UnityEngine): objects, game objects and their components.
// Game objects made with new GameObject(name) or Instantiate go into the loaded scene (Engine.objects).
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>A copy of a game object, named "name(Clone)", placed in the scene at position.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(source.activeSelf);
			foreach (Component component in source.components)
				if (!(component is Transform)) copy.Add((Component)component.MemberwiseClone());
			return copy;
		}

		public static implicit operator bool(Object o) { return o != null; }
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			tag = "Untagged";
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public string tag { get; set; }
		public Transform transform { get; private set; }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>Switches the object on or off; its enabled behaviours and those of its children
		/// hear OnEnable or OnDisable when that changes whether they run.</summary>
		public void SetActive(bool value)
		{
			bool before = activeInHierarchy;
			active = value;
			if (before != activeInHierarchy) Notify(this, value ? "OnEnable" : "OnDisable");
		}

		static void Notify(GameObject o, string message)
		{
			foreach (Component c in o.components.ToArray())
				if (c is Behaviour && ((Behaviour)c).enabled) Engine.Send(c, message);
			foreach (Transform child in o.transform.children.ToArray())
				if (child.gameObject.active) Notify(child.gameObject, message);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }

		public Component GetComponent(System.Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

		public Component AddComponent(System.Type componentType)
		{
			Component component = (Component)System.Activator.CreateInstance(componentType);
			Add(component);
			return component;
		}

		internal void Add(Component component)
		{
			component.gameObject = this;
			if (component is MonoBehaviour) ((MonoBehaviour)component).started = false;
			components.Add(component);
			if (activeInHierarchy && (!(component is Behaviour) || ((Behaviour)component).enabled)) Engine.Send(component, "OnEnable");
		}

		/// <summary>The active object at a name or a "parent/child" path, or null.</summary>
		public static GameObject Find(string name)
		{
			string[] path = name.Split('/');
			foreach (GameObject o in Engine.objects)
			{
				if (!o.activeInHierarchy) continue;
				Transform t = o.transform;
				int i = path.Length - 1;
				while (i >= 0 && t != null && t.gameObject.name == path[i]) { t = t.parent; i--; }
				if (i < 0) return o;
			}
			return null;
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject o in Engine.objects)
				if (o.activeInHierarchy && o.tag == tag) return o;
			return null;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get { return on; }
			set
			{
				if (on == value) return;
				on = value;
				if (gameObject.activeInHierarchy) Engine.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { System.Console.WriteLine(message); }

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

		/// <summary>Calls the IEnumerator method of that name and runs it at once up to its first yield.</summary>
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			object[] args = method.GetParameters().Length == 0 ? null : new object[] { value };
			Coroutine coroutine = new Coroutine(this, methodName, (System.Collections.IEnumerator)method.Invoke(this, args));
			Engine.Resume(coroutine);
			return coroutine;
		}

		/// <summary>Stops every coroutine this behaviour started under that name.</summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Coroutine c in Engine.coroutines)
				if (c.owner == this && c.name == methodName) c.stopped = true;
		}
	}
}
