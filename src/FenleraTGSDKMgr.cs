/*
 * Wraps an Android Java plugin and the Together.TGSDK ad SDK behind a Unity singleton component
 * that survives scene loads. Init must run first. It sets the initialized flag and gets the Java
 * manager object through its static GetInstance. It then reads TGSDKConf.json from the app assets
 * through that object, parses it into AndroidConfig, initializes the ad SDK with preloading, and
 * starts the tracker. Other public helpers forward tracker, payment and alert calls to the Java
 * object, and TGSDK_ShowAd stores reward delegates that the SDK's reward callbacks later run.
 */
using System;
using Newtonsoft.Json;
using PFramework;

/// <summary>
/// 天谷SDK管理器
/// </summary>
[UnityEngine.DisallowMultipleComponent]
public class FenleraTGSDKMgr : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Holds the Java class name used to build the plugin object, plus the settings parsed from the
    /// assets config file.
    /// </summary>
    public class AndroidConfig
    {
        /// <summary>
        /// Fully qualified Java class name; Init constructs an object of this class only to call
        /// its static GetInstance.
        /// </summary>
        public static string MGR_CLASS_NAME = "com.norriria.fenlera_tgsdk.unity.FenleraTGSDKMgr";

        /// <summary>
        /// A default-constructed instance, as Load returns on bad input, has null strings and
        /// UseDebugMode false.
        /// </summary>
        [Serializable]
        public class QAndroidConfigFile
        {
            public string GameVersion_ID;
            public string TapDB_Tracker_AppID;
            public string TapDB_Tracker_ChannelID;

            /// <summary>
            /// 广告AppID
            /// </summary>
            public string AD_YOMOB_AppID;

            /// <summary>
            /// 广告位ID
            /// </summary>
            public string AD_YOMOB_SceneID;

            /// <summary>
            /// 广告渠道
            /// </summary>
            public string AD_YOMOB_ChannelID;

            /// <summary>
            /// 是否开启调试模式
            /// </summary>
            public bool UseDebugMode;
        }

        /// <summary>
        /// Null until ReadConfig runs; Init calls ReadConfig before anything reads these values.
        /// </summary>
        public QAndroidConfigFile Config;

        public AndroidConfig()
        {
        }

        public void ReadConfig(string json)
        {
            QAndroidConfigFile file = Load(json);
            Config = file;
        }

        /// <summary>
        /// 加载本地配置 
        /// </summary>
        /// <param name="json"></param>
        public static QAndroidConfigFile Load(string json)
        {
            // 去除首尾BOM字符
            json = json.Trim('\uFEFF');

            // json must be non-null, since Trim runs on it first. This is only a rough shape
            // check: any text holding both braces goes to the deserializer, while text with no
            // braces, such as a plain error message, yields the default object instead of an
            // exception.
            if(json.Contains("{") && json.Contains("}"))
            {
                UnityEngine.Debug.Log("Load QAndroidConfigFile... ok");

                return JsonHelper.Deserialize<QAndroidConfigFile>(json);
            }
            else
            {
                UnityEngine.Debug.Log("Load QAndroidConfigFile... failed");

                // With this default, Init later passes null app, channel and scene IDs to TGSDK
                // and turns debug mode off.
                return new QAndroidConfigFile();
            }
        }
    }

    /// <summary>
    /// 单例:唯一全局实例
    /// </summary>
    private static FenleraTGSDKMgr s_instance = null;

    /// <summary>
    /// Set true at the start of Init; the Java and SDK forwarding methods check it and do nothing
    /// while it is false.
    /// </summary>
    private bool m_bInitialized = false;
    private AndroidConfig mConfig = null;

    /// <summary>
    /// Set true only by the preload success callback; no shown code resets it.
    /// </summary>
    public bool bIsAdPreloadDone = false;

    /// <summary>
    /// 单例
    /// </summary>
    public static FenleraTGSDKMgr Instance
    {
        get
        {
            // Unity runs Awake inside AddComponent on this active new object, so s_instance
            // already points to the new component when it is returned.
            if (s_instance == null)
            {
                UnityEngine.GameObject obj = new UnityEngine.GameObject("FenleraTGSDKMgr");
                var newInstance = obj.AddComponent<FenleraTGSDKMgr>();

                return newInstance;
            }

            return s_instance;
        }
    }

    public static bool Initialized
    {
        // Reading this goes through Instance, so it creates the manager object if none exists yet.
        get { return Instance.m_bInitialized; }
    }

    private UnityEngine.AndroidJavaObject mFenleraInstance;

    private void Awake()
    {
        // A second copy destroys its own GameObject and leaves the first registered instance in
        // place.
        if (s_instance != null)
        {
            UnityEngine.Object.Destroy(gameObject);
            return;
        }

        s_instance = this;
        // Keeps the manager, and with it the Java reference, alive across scene loads.
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
    }

    private void OnEnable()
    {
        if (s_instance == null)
        {
            s_instance = this;
        }

        if (!m_bInitialized)
            return;
    }

    private void OnDestroy()
    {
        // Only the registered instance clears the reference, so destroying a rejected duplicate
        // leaves the singleton intact.
        if (s_instance != this)
            return;
        s_instance = null;

        if (!m_bInitialized)
            return;
    }

    void Update()
    {
        if (!m_bInitialized)
            return;
    }

    public void Init()
    {
        // Set before the steps below because Internal_ReadFromAssets, TGSDK_Init and the tracker
        // calls each return early while it is false.
        m_bInitialized = true;

        mConfig = new AndroidConfig();

        TGameEventMgrSettings settings = new TGameEventMgrSettings();
        GameEventMgr.Instance.InitModule(settings);
        // System
        mFenleraInstance = new UnityEngine.AndroidJavaObject(AndroidConfig.MGR_CLASS_NAME);
        // The object returned by GetInstance replaces the constructed one and receives every later
        // call.
        mFenleraInstance = mFenleraInstance.CallStatic<UnityEngine.AndroidJavaObject>("GetInstance");

        // Runs before the asset read below, which goes through the same Java object.
        mFenleraInstance.Call("InitPlugin");

        // 读取配置文件
        var configStr = Internal_ReadFromAssets("TGSDKConf.json");

        // 解析配置文件
        mConfig.ReadConfig(configStr);

        // log
        UnityEngine.Debug.LogWarningFormat("ad YOMOB appid:{0}", mConfig.Config.AD_YOMOB_AppID);
        UnityEngine.Debug.LogWarningFormat("ad YOMOB sceneid:{0}", mConfig.Config.AD_YOMOB_SceneID);
        UnityEngine.Debug.LogWarningFormat("ad YOMOB channelid:{0}", mConfig.Config.AD_YOMOB_ChannelID);

        // TGSDK
        TGSDK_Init();

        // Tracker set-up comes after TGSDK_Init, so SDK initialization and the ad preload request
        // are issued first.
        Internal_InitTracker();
        Internal_SetTrackerUserWithIMEI();
    }

    /// <summary>
    /// Returns null before Init; otherwise it returns whatever string the Java
    /// ReadTextFileFromAssets gives back and logs it in full.
    /// </summary>
    public string Internal_ReadFromAssets(string configName)
    {
        if (!m_bInitialized)
            return null;

        UnityEngine.Debug.Log("[TGSDKMGR] Internal_ReadFromAssets:" + configName);

        string content = mFenleraInstance.Call<string>("ReadTextFileFromAssets", configName);
        UnityEngine.Debug.Log(content);

        return content;
    }

    public void DisposePlugins()
    {
        if (!m_bInitialized)
            return;

        // Neither the flag nor mFenleraInstance is reset here, so later forwarding calls still go
        // to the Java object.
        mFenleraInstance.Call("DestroyPlugin");
    }

    private void Internal_InitTracker()
    {
        if (!m_bInitialized)
            return;

        mFenleraInstance.Call("InitTracker");
    }

    public void Internal_SetTrackerUserWithIMEI()
    {
        if (!m_bInitialized)
            return;

        mFenleraInstance.Call("SetTrackerUserWithIMEI");
    }

    public void Internal_SetTrackerLevel(int pLevel)
    {
        if (!m_bInitialized)
            return;

        mFenleraInstance.Call("SetTrackerLevel", pLevel);
    }

    public void Internal_OnChargeOnlySuccess(string orderId,
                                                    string product,
                                                    int amount,
                                                    string currencyType,
                                                    int virtualCurrencyAmount,
                                                    string payment)
    {
        if (!m_bInitialized)
            return;

        // Arguments go to Java in this order, with amount and virtualCurrencyAmount as ints, so
        // the Java method's parameters must match this order and these types.
        mFenleraInstance.Call(
            "OnChargeOnlySuccess",
            orderId,
            product,
            amount,
            currencyType,
            virtualCurrencyAmount,
            payment);
        return;
    }

    /// <summary>
    /// 天谷SDK初始化
    /// </summary>
    void TGSDK_Init()
    {
        if (!m_bInitialized)
            return;

        // Debug mode is set before Initialize. Initialize receives the app and channel IDs, and
        // the scene ID is used only when showing ads.
        Together.TGSDK.SetDebugModel(mConfig.Config.UseDebugMode);
        Together.TGSDK.SDKInitFinishedCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("TGSDK finished : " + msg);
        };

        Together.TGSDK.Initialize(mConfig.Config.AD_YOMOB_AppID, mConfig.Config.AD_YOMOB_ChannelID);

        // Preloading starts right after Initialize, so each Init both initializes the SDK and
        // requests ads.
        TGSDK_PreloadAd();
    }

    /// <summary>
    /// 预加载广告
    /// </summary>
    public void TGSDK_PreloadAd()
    {
        if (!m_bInitialized)
            return;

        // Assigning with = replaces any handlers set earlier, so calling this again re-registers
        // the same set instead of stacking duplicates.
        Together.TGSDK.PreloadAdSuccessCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("PreloadAdSuccessCallback : " + msg);

            bIsAdPreloadDone = true;
        };
        Together.TGSDK.PreloadAdFailedCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("PreloadAdFailedCallback : " + msg);

        };
        Together.TGSDK.CPAdLoadedCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("CPAdLoadedCallback : " + msg);

        };
        Together.TGSDK.VideoAdLoadedCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("VideoAdLoadedCallback : " + msg);

        };
        Together.TGSDK.AdShowSuccessCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdShowSuccessCallback : " + msg);
            
            OnAdShowSuccessCallback(msg);
        };
        Together.TGSDK.AdShowFailedCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdShowFailedCallback : " + msg);
            
            OnAdShowFailedCallbackk(msg);
        };
        Together.TGSDK.AdCompleteCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdCompleteCallback : " + msg);

        };
        Together.TGSDK.AdCloseCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdCloseCallback : " + msg);
        };
        Together.TGSDK.AdClickCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdClickCallback : " + msg);
        };
        Together.TGSDK.AdRewardSuccessCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdRewardSuccessCallback : " + msg);
            // Reward results go through OnAdRewardSuccessCallback and OnAdRewardFailedCallback,
            // which run the delegates stored by TGSDK_ShowAd.
            OnAdRewardSuccessCallback(msg);
        };
        Together.TGSDK.AdRewardFailedCallback = (string msg) =>
        {
            UnityEngine.Debug.Log("AdRewardFailedCallback : " + msg);
           
            OnAdRewardFailedCallback(msg);
        };

        // Requested only after every handler above is assigned.
        Together.TGSDK.PreloadAd();
    }

    public void TGSDK_ShowAd(System.Action successCallback, System.Action failCallback)
    {
        if (!m_bInitialized)
            return;

        // The delegates are replaced before the availability check, so the previous caller's
        // delegates are dropped even when no ad can show; on that path neither is run and an alert
        // appears instead.
        AdRewardSuccessCallback = successCallback;
        AdRewardFailedCallback = failCallback;

        if(Together.TGSDK.CouldShowAd(mConfig.Config.AD_YOMOB_SceneID))
        {
            string cpPath = Together.TGSDK.GetCPImagePath(mConfig.Config.AD_YOMOB_SceneID);
            // When the scene has an interstitial image path, the CP view is shown and its close
            // reported at once, and the regular ad is still shown after it.
            if (cpPath != null)
            {
                Together.TGSDK.ShowCPView(mConfig.Config.AD_YOMOB_SceneID);
                Together.TGSDK.ReportCPClose(mConfig.Config.AD_YOMOB_SceneID);
            }

            Together.TGSDK.ShowAd(mConfig.Config.AD_YOMOB_SceneID);
        }
        else
        {
            UnityEngine.Debug.LogWarning("Scene " + mConfig.Config.AD_YOMOB_SceneID + " could not to show");
            // Sent through the Java ShowAlartDialog; the title reports a network error and the
            // text asks the player to retry later.
            ShowSystemAlert("网络错误", "暂时无法显示广告，请稍后重试");
        }
    }

    public void OnAdShowSuccessCallback(string callbackStr)
    {
        UnityEngine.Debug.LogWarning("OnAdShowSuccessCallback");
    }

    public void OnAdShowFailedCallbackk(string callbackStr)
    {
      
    }

    /// <summary>
    /// Set by TGSDK_ShowAd and not cleared after running, so a later reward event without a new
    /// TGSDK_ShowAd call runs the same delegate again.
    /// </summary>
    System.Action AdRewardSuccessCallback;
    System.Action AdRewardFailedCallback;


    public void OnAdRewardSuccessCallback(string callbackStr)
    {
        UnityEngine.Debug.LogWarning("OnAdRewardSuccessCallback");

        // Null when TGSDK_ShowAd has not run yet or was given null.
        if (null != AdRewardSuccessCallback)
            AdRewardSuccessCallback();
    }

    public void OnAdRewardFailedCallback(string callbackStr)
    {
        UnityEngine.Debug.LogWarning("OnAdRewardFailedCallback");

        if (null != AdRewardFailedCallback)
            AdRewardFailedCallback();
    }

    /// <summary>
    /// Requires Init to have run first, because this method has no m_bInitialized check and
    /// mFenleraInstance stays null until then.
    /// </summary>
    public void ShowSystemAlert(string title, string desc)
    {
        mFenleraInstance.Call("ShowAlartDialog", title, desc);
    }
}
