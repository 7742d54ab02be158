// Stand-in for Unity (UnityEngine): logging, application, PlayerPrefs, JsonUtility, Resources, the
// value types, assets and the plain components. No screen or speaker here: what would be seen or
// heard is logged or told by ToString.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace UnityEngine
{
	/// <summary>
	/// Only Warning and Log exist here, numbered 0 and 1; Unity's LogType also has Error, Assert
	/// and Exception, and numbers Warning 2 and Log 3.
	/// </summary>
	public enum LogType
	{
		Warning,
		Log
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Application.Write(message, LogType.Log);
		}

		public static void LogWarning(object message)
		{
			Application.Write(message, LogType.Warning);
		}

		public static void LogWarningFormat(string format, params object[] args)
		{
			LogWarning(string.Format(format, args));
		}
	}

	public static class Application
	{
		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static event LogCallback logMessageReceived;

		/// <summary>
		/// Settable here: the host points it at its own folder.
		/// </summary>
		public static string persistentDataPath { get; set; } = "persistent";

		public static void OpenURL(string url)
		{
			// Only logs the address; unlike Unity, nothing is opened.
			Debug.Log("OpenURL " + url);
		}

		internal static void Write(object message, LogType type)
		{
			Console.WriteLine(message);
			// The stack trace passed to listeners is always empty here, while Unity can pass one.
			logMessageReceived?.Invoke(message?.ToString(), "", type);
		}
	}

	/// <summary>
	/// Kept in memory; Save writes them to a file in persistentDataPath, read back on first use.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, string> prefs;

		static string file
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
		}

		static Dictionary<string, string> values
		{
			get
			{
				if (prefs == null)
					prefs = File.Exists(file) ? JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(file)) : new Dictionary<string, string>();
				return prefs;
			}
		}

		public static string GetString(string key, string defaultValue)
		{
			return values.TryGetValue(key, out string value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}

		public static int GetInt(string key, int defaultValue)
		{
			return values.TryGetValue(key, out string value) ? int.Parse(value) : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
		}

		public static void Save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			File.WriteAllText(file, JsonConvert.SerializeObject(values));
		}
	}

	/// <summary>
	/// Newtonsoft.Json with Unity's rules: public and [SerializeField] fields, no properties, no
	/// statics, enums as numbers, lists replaced rather than added to.
	/// </summary>
	public static class JsonUtility
	{
		static readonly JsonSerializerSettings settings = new JsonSerializerSettings
		{
			ContractResolver = new FieldResolver(),
			ObjectCreationHandling = ObjectCreationHandling.Replace
		};

		public static string ToJson(object obj)
		{
			return JsonConvert.SerializeObject(obj, settings);
		}

		public static T FromJson<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json, settings);
		}

		class FieldResolver : DefaultContractResolver
		{
			protected override List<MemberInfo> GetSerializableMembers(Type objectType)
			{
				// Private fields declared on a base class are not returned by GetFields, so they
				// are left out here, whereas Unity serializes a base class's [SerializeField]
				// fields.
				return objectType.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
					.Where(field => field.IsPublic || field.IsDefined(typeof(SerializeField), false))
					.Cast<MemberInfo>().ToList();
			}

			protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
			{
				JsonProperty property = base.CreateProperty(member, memberSerialization);
				property.Readable = true;
				property.Writable = true;
				return property;
			}
		}
	}

	/// <summary>
	/// Files under the output folder's Resources: a .png gives a Sprite, any other file a TextAsset.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			string folder = Path.GetDirectoryName(file);
			string found = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(file) + ".*").FirstOrDefault() : null;
			if (found == null)
				return null;
			string name = Path.GetFileNameWithoutExtension(found);
			if (Path.GetExtension(found) == ".png")
				return new Sprite { name = name };
			return new TextAsset { name = name, text = File.ReadAllText(found) };
		}

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2})", x, y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class DisallowMultipleComponent : Attribute
	{
	}

	public class TextAsset : Object
	{
		public string text { get; internal set; }
	}

	public class Sprite : Object
	{
	}

	public class Texture2D : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Debug.Log("PlayOneShot " + clip.name);
		}
	}

	/// <summary>
	/// Keeps its parameters and the state last played; the clips' events come from the host.
	/// </summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		string playing;

		public void SetInteger(string name, int value)
		{
			parameters[name] = value;
		}

		public void SetBool(string name, bool value)
		{
			parameters[name] = value;
		}

		public void Play(string stateName, int layer, float normalizedTime)
		{
			// Layer and normalizedTime are ignored, unlike Unity, which uses them to pick the
			// layer and the start time.
			playing = stateName;
		}

		public override string ToString()
		{
			return "Animator" + string.Concat(parameters.Select(p => " " + p.Key + "=" + p.Value)) + (playing == null ? "" : " playing " + playing);
		}
	}

	public class CanvasGroup : Behaviour
	{
		public float alpha { get; set; } = 1;

		public override string ToString()
		{
			return "CanvasGroup alpha " + alpha.ToString("F2", CultureInfo.InvariantCulture);
		}
	}
}
