// Stand-in for Unity (UnityEngine): AndroidJavaObject. There is no Java VM here: the "Java" class is
// the C# class of the same full name in this stubs assembly, and its methods are called by name.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject
	{
		readonly Type type;
		readonly object instance;

		public AndroidJavaObject(string className)
		{
			type = typeof(AndroidJavaObject).Assembly.GetType(className, true);
			instance = Activator.CreateInstance(type);
		}

		AndroidJavaObject(object instance)
		{
			type = instance.GetType();
			this.instance = instance;
		}

		public void Call(string methodName, params object[] args)
		{
			Call<object>(methodName, args);
		}

		/// <summary>
		/// A returned object comes back wrapped when T is AndroidJavaObject.
		/// </summary>
		public T Call<T>(string methodName, params object[] args)
		{
			object result = type.GetMethod(methodName).Invoke(instance, args);
			if (typeof(T) == typeof(AndroidJavaObject))
				return (T)(object)new AndroidJavaObject(result);
			return (T)result;
		}

		public T CallStatic<T>(string methodName, params object[] args)
		{
			return Call<T>(methodName, args);
		}
	}
}
