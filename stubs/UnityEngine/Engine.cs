// Stand-in for Unity (UnityEngine): the frame loop, coroutines and scene loading. Engine is the
// host's hook (Unity has no such class): the host calls Frame for each frame and Reset to start clean.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static int frameCount;

		/// <summary>
		/// Start (once) then Update for every behaviour on an active object, then the coroutines
		/// whose wait is over, then those waiting for the end of the frame.
		/// </summary>
		public static void Frame(float deltaTime)
		{
			frameCount++;
			Time.deltaTime = deltaTime;
			SceneManager.Tick();
			MonoBehaviour[] behaviours = Live();
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (!behaviour.started && behaviour.live)
				{
					behaviour.started = true;
					behaviour.Call("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours)
			{
				if (behaviour.started && behaviour.live)
					behaviour.Call("Update");
			}
			foreach (MonoBehaviour behaviour in Live())
			{
				foreach (var routine in behaviour.routines.ToArray())
				{
					if (routine.Value < frameCount && behaviour.live && Ready(routine.Key.Current))
						behaviour.Step(routine.Key);
				}
			}
			foreach (MonoBehaviour behaviour in Live())
			{
				foreach (var routine in behaviour.routines.ToArray())
				{
					if (routine.Key.Current is WaitForEndOfFrame && behaviour.live)
						behaviour.Step(routine.Key);
				}
			}
		}

		/// <summary>
		/// Destroys every object, kept ones too, and forgets the unsaved PlayerPrefs.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.Where(go => go.transform.parent == null).ToArray())
				go.Destroy();
			SceneManager.loading = null;
			PlayerPrefs.prefs = null;
		}

		static MonoBehaviour[] Live()
		{
			return objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToArray();
		}

		static bool Ready(object current)
		{
			return !(current is YieldInstruction instruction) || !(instruction is WaitForEndOfFrame) && !instruction.keepWaiting;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public class YieldInstruction
	{
		internal virtual bool keepWaiting
		{
			get { return false; }
		}
	}

	public class WaitForEndOfFrame : YieldInstruction
	{
	}

	public class AsyncOperation : YieldInstruction
	{
		public float progress { get; internal set; }
		public bool isDone { get; internal set; }
		public bool allowSceneActivation { get; set; } = true;

		internal override bool keepWaiting
		{
			get { return !isDone; }
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode
	{
		Single
	}

	public static class SceneManager
	{
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static AsyncOperation loading;
		static string loadingName;

		/// <summary>
		/// Host hook: how the scene of that name is built.
		/// </summary>
		public static void AddScene(string name, Action build)
		{
			scenes[name] = build;
		}

		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
		{
			loading = new AsyncOperation();
			loadingName = sceneName;
			return loading;
		}

		// Progress reaches 0.9 on the frame after the request and waits there for activation.
		internal static void Tick()
		{
			if (loading == null)
				return;
			if (loading.progress < 0.9f)
			{
				loading.progress = 0.9f;
				return;
			}
			if (!loading.allowSceneActivation)
				return;
			foreach (GameObject go in Engine.objects.Where(go => go.transform.parent == null && !go.kept).ToArray())
				go.Destroy();
			scenes[loadingName]();
			loading.progress = 1;
			loading.isDone = true;
			loading = null;
		}
	}
}
