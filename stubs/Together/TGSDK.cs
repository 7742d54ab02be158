// Stand-in for the Together ad SDK (TGSDK): an ad service, not rebuilt. No ad is fetched here; once
// initialised with an app id and preloaded, showing an ad runs the SDK's callbacks as for a video
// watched to the end.
using System;

namespace Together
{
	public static class TGSDK
	{
		public static Action<string> SDKInitFinishedCallback;
		public static Action<string> PreloadAdSuccessCallback;
		public static Action<string> PreloadAdFailedCallback;
		public static Action<string> CPAdLoadedCallback;
		public static Action<string> VideoAdLoadedCallback;
		public static Action<string> AdShowSuccessCallback;
		public static Action<string> AdShowFailedCallback;
		public static Action<string> AdCompleteCallback;
		public static Action<string> AdCloseCallback;
		public static Action<string> AdClickCallback;
		public static Action<string> AdRewardSuccessCallback;
		public static Action<string> AdRewardFailedCallback;

		static string appId;
		static bool preloaded;

		public static void SetDebugModel(bool debug)
		{
		}

		/// <summary>
		/// Starts a new session: nothing is preloaded until PreloadAd.
		/// </summary>
		public static void Initialize(string appId, string channelId)
		{
			TGSDK.appId = appId;
			preloaded = false;
			SDKInitFinishedCallback?.Invoke(appId);
		}

		public static void PreloadAd()
		{
			if (string.IsNullOrEmpty(appId))
			{
				PreloadAdFailedCallback?.Invoke("no app id");
				return;
			}
			preloaded = true;
			PreloadAdSuccessCallback?.Invoke(appId);
			VideoAdLoadedCallback?.Invoke(appId);
		}

		public static bool CouldShowAd(string sceneId)
		{
			return preloaded && !string.IsNullOrEmpty(sceneId);
		}

		/// <summary>
		/// No cross-promotion image here.
		/// </summary>
		public static string GetCPImagePath(string sceneId)
		{
			return null;
		}

		public static void ShowCPView(string sceneId)
		{
		}

		public static void ReportCPClose(string sceneId)
		{
		}

		public static void ShowAd(string sceneId)
		{
			AdShowSuccessCallback?.Invoke(sceneId);
			AdCompleteCallback?.Invoke(sceneId);
			AdRewardSuccessCallback?.Invoke(sceneId);
			AdCloseCallback?.Invoke(sceneId);
		}
	}
}
