// The host's part: Unity isn't here, so this program builds the first scene, runs frames at 60 per
// second and delivers taps, UI and animation events from standard input.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;
using UnityEngine.EventSystems;
using Object = UnityEngine.Object;

public static class Program
{
	const float frame = 1 / 60f;

	public static void Main(string[] args)
	{
		Application.persistentDataPath = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH") ?? Path.GetFullPath("persistent");
		Scenes.Register();
		Scenes.Build(args.Length > 0 ? args[0] : "s_preload");
		Engine.Frame(frame);
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if (line.Trim().Length == 0)
				continue;
			// As under Unity, what a handler throws is logged and the game goes on.
			try
			{
				Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
			}
			catch (Exception e)
			{
				Exception inner = e is TargetInvocationException ? e.InnerException : e;
				Console.WriteLine(inner.GetType().Name + ": " + inner.Message);
			}
		}
		PlayerPrefs.Save();
	}

	static void Run(string[] words)
	{
		if (words[0] == "wait")
		{
			Wait(float.Parse(words[1]));
			return;
		}
		if (words[0] == "show")
		{
			foreach (Object go in Object.FindObjectsOfType(typeof(GameObject), true))
				Console.WriteLine(go);
			return;
		}
		string[] name = words[0].Split('.');
		Type type = Find(name[0]);
		object target = type == null ? Object.FindObjectsOfType(typeof(GameObject), true).First(go => go.name == name[0]) : Object.FindObjectsOfType(type, true).FirstOrDefault();
		Type targetType = type ?? typeof(GameObject);
		if (words.Length > 2 && words[1] == "=")
		{
			MemberInfo member = targetType.GetMember(name[1]).First();
			if (member is FieldInfo field)
				field.SetValue(target, Parse(field.FieldType, words[2]));
			else
				((PropertyInfo)member).SetValue(target, Parse(((PropertyInfo)member).PropertyType, words[2]));
		}
		else
		{
			MethodInfo method = targetType.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).First(m => m.Name == name[1] && m.GetParameters().Length == words.Length - 1);
			object[] values = method.GetParameters().Select((p, i) => Parse(p.ParameterType, words[i + 1])).ToArray();
			method.Invoke(method.IsStatic ? null : target, values);
		}
		Engine.Frame(frame);
	}

	// Game scripts first, then the stand-ins (Unity, the SDKs).
	static Type Find(string name)
	{
		return typeof(SaibaiZahyou02).Assembly.GetTypes().Concat(typeof(GameObject).Assembly.GetTypes()).FirstOrDefault(t => t.Name == name);
	}

	static object Parse(Type type, string word)
	{
		if (type == typeof(PointerEventData))
			return new PointerEventData();
		if (type.IsEnum)
			return Enum.Parse(type, word);
		if (type == typeof(string))
			return word == "\"\"" ? "" : word;
		return Convert.ChangeType(word, type, System.Globalization.CultureInfo.InvariantCulture);
	}

	// Frames of 1/60 s, paced to the clock so that downloads have the time they would have.
	static void Wait(float seconds)
	{
		Stopwatch clock = Stopwatch.StartNew();
		for (int i = 1; i <= Math.Round(seconds / frame); i++)
		{
			Engine.Frame(frame);
			int ahead = (int)(i * frame * 1000 - clock.ElapsedMilliseconds);
			if (ahead > 0)
				Thread.Sleep(ahead);
		}
	}
}
