// Stand-in for the Android Java plugin class com.norriria.fenlera_tgsdk.unity.FenleraTGSDKMgr,
// reached through AndroidJavaObject. No device here: assets are read from the output folder, and the
// tracker, charge and dialog calls are logged.
using System;
using System.IO;
using UnityEngine;

namespace com.norriria.fenlera_tgsdk.unity
{
	public class FenleraTGSDKMgr
	{
		static readonly FenleraTGSDKMgr instance = new FenleraTGSDKMgr();

		public static FenleraTGSDKMgr GetInstance()
		{
			return instance;
		}

		public void InitPlugin()
		{
			Debug.Log("[plugin] InitPlugin");
		}

		public string ReadTextFileFromAssets(string name)
		{
			return File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Plugins", "Android", "assets", name));
		}

		public void InitTracker()
		{
			Debug.Log("[plugin] InitTracker");
		}

		public void SetTrackerUserWithIMEI()
		{
			Debug.Log("[plugin] SetTrackerUserWithIMEI");
		}

		public void SetTrackerLevel(int level)
		{
			Debug.Log("[plugin] SetTrackerLevel " + level);
		}

		public void OnChargeOnlySuccess(string orderId, string product, int amount, string currencyType, int virtualCurrencyAmount, string payment)
		{
			Debug.Log("[plugin] OnChargeOnlySuccess " + string.Join(" ", orderId, product, amount, currencyType, virtualCurrencyAmount, payment));
		}

		public void ShowAlartDialog(string title, string desc)
		{
			Debug.Log("[plugin] ShowAlartDialog " + title + ": " + desc);
		}

		public void DestroyPlugin()
		{
			Debug.Log("[plugin] DestroyPlugin");
		}
	}
}
