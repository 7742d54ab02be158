using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts clean: no objects, a new persistentDataPath, no save data or tables loaded.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected const float frame = 1 / 60f;
	protected readonly List<string> log = new List<string>();

	protected GameTest()
	{
		Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
		Forget();
		Scenes.Register();
		Application.logMessageReceived += Log;
	}

	public void Dispose()
	{
		Application.logMessageReceived -= Log;
		Engine.Reset();
		if (Directory.Exists(Application.persistentDataPath))
			Directory.Delete(Application.persistentDataPath, true);
	}

	void Log(string condition, string stackTrace, LogType type)
	{
		log.Add(condition);
	}

	// What a process exit forgets: objects, the unsaved prefs, the save data and the tables.
	static void Forget()
	{
		Engine.Reset();
		SaveData.Instance = null;
		foreach (FieldInfo field in typeof(CSVData).GetFields())
			(field.GetValue(null) as IList)?.Clear();
	}

	protected static void Launch()
	{
		Scenes.Build("s_game");
		Engine.Frame(frame);
	}

	protected static void Relaunch()
	{
		Forget();
		Launch();
	}

	protected static void Frames(float seconds)
	{
		for (int i = 0; i < Math.Round(seconds / frame); i++)
			Engine.Frame(frame);
	}

	// Frames at the clock's pace until done, for downloads from the studio server stand-in.
	protected static void Until(Func<bool> done)
	{
		for (int i = 0; i < 500 && !done(); i++)
		{
			Engine.Frame(frame);
			Thread.Sleep(10);
		}
		Assert.True(done());
	}

	protected static T Get<T>() where T : Object
	{
		return (T)Object.FindObjectsOfType(typeof(T), true).First();
	}

	// A serialized field, as the inspector sees it.
	protected static T Field<T>(object component, string name)
	{
		return (T)component.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(component);
	}

	protected static int AnimationState(Component component)
	{
		return int.Parse(Regex.Match(component.GetComponent<Animator>().ToString(), @"astate=(\d+)").Groups[1].Value);
	}

	protected static void AssertAt(Vector3 actual, float x, float y, float z)
	{
		Assert.Equal(x, actual.x, 2);
		Assert.Equal(y, actual.y, 2);
		Assert.Equal(z, actual.z, 2);
	}
}
