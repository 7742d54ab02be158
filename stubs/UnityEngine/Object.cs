// Stand-in for Unity (UnityEngine): objects, components and their life cycle. Unity is the host of
// the game's scripts and can't be had here; this runs the scripts as Unity would, frame by frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>
		/// Destroy here casts to GameObject and removes it at once. Unity also accepts components
		/// and delays destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).Destroy();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>
		/// typeof(GameObject) gives the objects themselves, any other type the components of it.
		/// </summary>
		public static Object[] FindObjectsOfType(Type type, bool includeInactive)
		{
			IEnumerable<GameObject> objects = Engine.objects.Where(go => includeInactive || go.activeInHierarchy);
			if (type == typeof(GameObject))
				return objects.ToArray();
			return objects.SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;

		public Transform transform { get; }

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public bool activeSelf
		{
			get { return active; }
		}

		internal bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			if (active == value)
				return;
			bool parentActive = transform.parent == null || transform.parent.gameObject.activeInHierarchy;
			active = value;
			if (parentActive)
				Activate(value);
		}

		// Runs Awake (the first time) and OnEnable down the hierarchy, or stops its coroutines.
		void Activate(bool value)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
			{
				if (value)
					behaviour.Enable();
				else
					behaviour.routines.Clear();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				if (child.gameObject.active)
					child.gameObject.Activate(value);
			}
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (component is MonoBehaviour behaviour && activeInHierarchy)
				behaviour.Enable();
			return component;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		internal void Destroy()
		{
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Destroy();
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
				behaviour.Kill();
			transform.parent = null;
			Engine.objects.Remove(this);
		}

		string path
		{
			get { return (transform.parent == null ? "" : transform.parent.gameObject.path + "/") + name; }
		}

		public override string ToString()
		{
			return path + (active ? "" : " (inactive)") + ": " + string.Join(", ", components.Select(c => c.ToString()).Where(s => s != Transform.unmoved));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public override string name
		{
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public override string ToString()
		{
			return GetType().Name;
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		// Each running coroutine, with the frame it last ran in.
		internal readonly Dictionary<IEnumerator, int> routines = new Dictionary<IEnumerator, int>();
		internal bool awake, started, destroyed;

		internal bool live
		{
			get { return !destroyed && gameObject.activeInHierarchy; }
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Step(routine);
		}

		internal void Step(IEnumerator routine)
		{
			if (routine.MoveNext() && live)
				routines[routine] = Engine.frameCount;
			else
				routines.Remove(routine);
		}

		internal void Enable()
		{
			if (!awake)
			{
				awake = true;
				Call("Awake");
			}
			Call("OnEnable");
		}

		internal void Kill()
		{
			destroyed = true;
			routines.Clear();
			if (awake)
				Call("OnDestroy");
		}

		internal void Call(string method)
		{
			MethodInfo info = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			info?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	public class Transform : Component
	{
		internal static readonly string unmoved = new Transform().ToString();
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		/// <summary>
		/// position is a plain stored value here and does not follow the parent. Unity's is world
		/// space and moves with the parent.
		/// </summary>
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }
		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public override string ToString()
		{
			return "Transform position " + position + " euler " + eulerAngles + " scale " + localScale;
		}
	}
}
