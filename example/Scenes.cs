// The host's part: Unity's scene files are not written, so each scene is built here in code.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Object = UnityEngine.Object;

public static class Scenes
{
	/// <summary>
	/// Scene name to builder; Register hands each entry to SceneManager and Build(string) looks
	/// names up here.
	/// </summary>
	static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>
	{
		{ "s_preload", () => Root("Preload", typeof(PrealoadScene)) },
		{ "s_game", Game },
		{ "basics", () => Root("Basics", typeof(Basics)) },
		{ "sequences", () => Root("Sequences", typeof(Sequences)) },
	};

	/// <summary>
	/// Replaced at the start of each Build and filled by Root, so only the scene just built is
	/// activated.
	/// </summary>
	static List<GameObject> roots;

	public static void Register()
	{
		// Each lambda captures its own pair, so loading a name runs that name's builder.
		foreach (KeyValuePair<string, Action> scene in builders)
			SceneManager.AddScene(scene.Key, () => Build(scene.Value));
	}

	/// <summary>
	/// Builds the scene with its objects inactive, then activates them as a loaded scene wakes.
	/// </summary>
	public static void Build(string name)
	{
		Build(builders[name]);
	}

	static void Build(Action build)
	{
		roots = new List<GameObject>();
		build();
		// Runs only after the builder finishes, so every root, component and filled field exists
		// before any root is activated.
		foreach (GameObject go in roots)
			go.SetActive(true);
	}

	static void Game()
	{
		// AudioSource comes before SoundController, whose Awake fetches it with GetComponent on
		// this object.
		Root("Main", typeof(AudioSource), typeof(SoundController), typeof(SaibaiZahyou02), typeof(InitFenlera), typeof(Scode), typeof(KaShip), typeof(CMZahyou), typeof(RewardZahyou), typeof(Fuusen));
		Root("Title", typeof(StartZahyou));
		Root("Top", typeof(TopZahyou));
		Root("TopCommon", typeof(TopCommonZahyou));
		Root("Shop", typeof(ShopZahyou));
		GameObject window = Root("Window02", typeof(Window02Zahyou));
		GameObject input = new GameObject("InputField");
		// Relies on Add having filled Window02Zahyou's p_code; the input field is a child, not a
		// root, so it is left out of roots.
		input.transform.parent = window.GetComponent<Window02Zahyou>().p_code.transform;
		Add(input, typeof(InputField));
		Add(input, typeof(InputManager));
		Root("Neko", typeof(Animator), typeof(NekoController));
		Root("Billboard", typeof(Animator), typeof(NekoController02));
		Root("Banner", typeof(BannerController));
		Root("ButtonTest", typeof(ButtonTest));
	}

	static GameObject Root(string name, params Type[] components)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		foreach (Type type in components)
			Add(go, type);
		roots.Add(go);
		return go;
	}

	/// <summary>
	/// Adds the component and fills each empty serialized field that holds a Unity object with a new
	/// child named after the field.
	/// </summary>
	static Component Add(GameObject go, Type type)
	{
		Component component = go.AddComponent(type);
		foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
		{
			// Fills only Unity Object fields that are still null after AddComponent and are public
			// or [SerializeField]; SoundController's private audioSource is left for Awake.
			if (typeof(Object).IsAssignableFrom(field.FieldType) && field.GetValue(component) == null && (field.IsPublic || field.IsDefined(typeof(SerializeField))))
				field.SetValue(component, Make(field.FieldType, field.Name, go));
		}
		return component;
	}

	static Object Make(Type type, string name, GameObject parent)
	{
		// Non-GameObject, non-Component types become bare assets named after the field:
		// SoundController's pi becomes an AudioClip named pi, so play_pi logs PlayOneShot pi.
		if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
		{
			Object asset = (Object)Activator.CreateInstance(type);
			asset.name = name;
			return asset;
		}
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		if (type == typeof(GameObject))
			return child;
		if (type == typeof(Transform))
			return child.transform;
		// Other components go through Add on the child, so their empty fields are filled in turn.
		return Add(child, type);
	}
}
