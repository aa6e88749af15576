// Stand-in for the Unity engine (UnityEngine): objects, components, look-ups, SendMessage,
// activation and coroutines. Not Unity: no renderer, physics or animation state machine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static implicit operator bool(Object o)
		{
			return (object)o != null && !o.destroyed;
		}

		public static Object[] FindObjectsOfType(Type type)
		{
			// Only components on active objects are gathered, so asking for a non-component type
			// such as GameObject gives an empty array here, where Unity returns the matching
			// objects.
			List<Component> found = new List<Component>();
			foreach (GameObject go in GameObject.all)
				if (go.activeInHierarchy)
					found.AddRange(go.components.FindAll(c => type.IsInstanceOfType(c)));
			Array result = Array.CreateInstance(type, found.Count);
			for (int i = 0; i < found.Count; i++)
				result.SetValue(found[i], i);
			return (Object[])result;
		}

		public override string ToString()
		{
			return name + " (" + GetType().Name + ")";
		}
	}

	public sealed class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		internal bool oneShot;
		bool active = true;

		/// <summary>
		/// Any string is taken as a tag here, whereas Unity refuses a tag that is not defined in
		/// the project's tag settings.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		internal Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				if (GetComponent(r.required) == null)
					AddComponent(r.required);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.gameObject = this;
			components.Add(c);
			if (transform != null && activeInHierarchy)
				c.Activate();
			return c;
		}

		/// <summary>
		/// OnEnable (after Awake, the first time) or OnDisable on the components of this object and of
		/// the children whose active-in-hierarchy changes; deactivation stops their coroutines.
		/// </summary>
		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool before = activeInHierarchy;
			active = value;
			if (before == activeInHierarchy)
				return;
			foreach (GameObject go in Subtree())
				foreach (Component c in go.components.ToArray())
				{
					if (value)
						c.Activate();
					else
						c.Deactivate();
				}
		}

		List<GameObject> Subtree()
		{
			List<GameObject> list = new List<GameObject> { this };
			foreach (Transform child in transform.children)
				if (child.gameObject.activeSelf)
					list.AddRange(child.gameObject.Subtree());
			return list;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public Component GetComponent(string type)
		{
			return components.Find(c => c.GetType().Name == type);
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			List<T> list = new List<T>();
			if (includeInactive || activeInHierarchy)
			{
				foreach (Component c in components)
					if (c is T)
						list.Add((T)c);
				foreach (Transform child in transform.children)
					list.AddRange(child.gameObject.GetComponentsInChildren<T>(includeInactive));
			}
			return list.ToArray();
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			T[] found = GetComponentsInChildren<T>(false);
			return found.Length > 0 ? found[0] : null;
		}

		public static GameObject Find(string name)
		{
			return all.Find(go => go.activeInHierarchy && go.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null here, unlike Unity, which throws for a tag not defined
			// in the project.
			return all.Find(go => go.activeInHierarchy && go.tag == tag);
		}

		public static GameObject FindWithTag(string tag)
		{
			return FindGameObjectWithTag(tag);
		}

		/// <summary>
		/// Calls the method of that name on every script of the object: with the value where it takes
		/// one parameter, without it where it takes none. Logs an error when nothing receives it.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!Receive(methodName, value))
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		public void SendMessageUpwards(string methodName, object value = null)
		{
			bool received = false;
			for (Transform t = transform; t != null; t = t.parent)
				received |= t.gameObject.Receive(methodName, value);
			if (!received)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		internal bool Receive(string methodName, object value)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					received |= ((MonoBehaviour)c).Call(methodName, value);
			return received;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		internal virtual void Activate() { }
		internal virtual void Deactivate() { }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return gameObject.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) where T : Component
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}
	}

	public class Behaviour : Component
	{
		bool isEnabled = true;
		internal bool awake;

		public bool enabled
		{
			get { return isEnabled; }
			set
			{
				if (isEnabled == value)
					return;
				isEnabled = value;
				if (gameObject.activeInHierarchy && awake)
					Call(value ? "OnEnable" : "OnDisable", null);
			}
		}

		internal override void Activate()
		{
			if (!awake)
			{
				awake = true;
				Call("Awake", null);
			}
			if (isEnabled)
				Call("OnEnable", null);
		}

		internal override void Deactivate()
		{
			if (isEnabled)
				Call("OnDisable", null);
		}

		internal virtual bool Call(string methodName, object value)
		{
			return false;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal Type required;

		public RequireComponent(Type requiredComponent)
		{
			required = requiredComponent;
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		internal List<Coroutine> coroutines = new List<Coroutine>();

		internal override bool Call(string methodName, object value)
		{
			for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					int count = m.GetParameters().Length;
					if (m.Name == methodName && count <= 1)
					{
						m.Invoke(this, count == 1 ? new object[] { value } : null);
						return true;
					}
				}
			return false;
		}

		internal override void Deactivate()
		{
			base.Deactivate();
			StopAllCoroutines();
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine(routine, this);
			coroutines.Add(c);
			c.Step();
			return c;
		}

		public void StopAllCoroutines()
		{
			foreach (Coroutine c in coroutines)
				c.done = true;
			coroutines.Clear();
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class YieldInstruction
	{
	}

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// A running coroutine: resumes next frame after null, once the time has passed after
	/// WaitForSeconds, once another coroutine has ended, or once a WWW or AsyncOperation is done.
	/// </summary>
	public sealed class Coroutine : YieldInstruction
	{
		IEnumerator routine;
		MonoBehaviour owner;
		object waitingFor;
		float resumeAt;
		int frame;
		internal bool done;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			this.routine = routine;
			this.owner = owner;
		}

		internal bool Ready()
		{
			if (done || Host.frameCount <= frame)
				return false;
			if (waitingFor is WaitForSeconds)
				return Time.time >= resumeAt;
			if (waitingFor is Coroutine)
				return ((Coroutine)waitingFor).done;
			if (waitingFor is WWW)
				return ((WWW)waitingFor).isDone;
			if (waitingFor is AsyncOperation)
				return ((AsyncOperation)waitingFor).isDone;
			return true;
		}

		internal void Step()
		{
			bool more = routine.MoveNext();
			if (done)
				return;
			if (!more)
			{
				done = true;
				owner.coroutines.Remove(this);
				return;
			}
			waitingFor = routine.Current;
			frame = Host.frameCount;
			if (waitingFor is WaitForSeconds)
				resumeAt = Time.time + ((WaitForSeconds)waitingFor).seconds;
		}
	}
}
