/*
 * Bridges a Unity game to the hosting Android activity for ads, channel lookup and quitting, and
 * stores player progress in PlayerPrefs. Awake makes the object persistent and sets the shared
 * Hide flag when not running on Android or when the SDK type is not AD; most bridge methods then
 * return early, so the game runs without native calls. Start reads the channel name from the
 * activity, initialises that channel's ad units and sets the static cps flag, which later changes
 * how AdShowRequest_Unity maps requests and how quitting works. Reward requests store a code in a
 * static field, and onAdClick reads it when it receives "10" to run the matching reward.
 */
using UnityEngine;
using NotificationCenter;
using UnityEngine.SceneManagement;

public class SDKManager : MonoBehaviour
{
    /// <summary>
    /// Reward to grant on the next "10" click; set by ShowAdvertising and read by
    /// disposeRewardCall. Being static, one value is shared by every SDKManager and outlives scene
    /// loads.
    /// </summary>
    static EventTypeCodeRewardADSCode rewardADS = EventTypeCodeRewardADSCode.NONE;

    /// <summary>
    /// Each backing field only mirrors the last PlayerPrefs read or write through its property;
    /// PlayerPrefs is the real store.
    /// </summary>
    private int _currentSelectBall;
    private int _playerCoins;
    private int _ball1;
    private int _ball2;
    private int _ball3;
    private int _ball4;
    private int _ball5;
    private int _ball6;
    private int _ball7;
    private int _ball8;
    private int _ball9;
    private int _ball10;
    private int _ball11;
    private int _ball12;
    private int _ball13;
    private int _ball14;
    private int _ball15;
    private int _ball16;
    private int _ball17;
    private int _ball18;
    private int _ball19;
    private int _ball20;
    private int _ball21;
    private int _ball22;
    private int _ball23;
    private int _ball24;
    private int _ball25;
    private int _ball26;



    /// <summary>
    /// Reads PlayerPrefs on every get, so a value written elsewhere under the same key is seen at
    /// once; a missing key yields 0.
    /// </summary>
    public int currentSelectBall
    {
        get
        {
            _currentSelectBall = PlayerPrefs.GetInt("currentSelectBall", 0);
            return _currentSelectBall;
        }
        // Writes PlayerPrefs first and then the cache. Unity saves PlayerPrefs to disk on
        // PlayerPrefs.Save or on a normal application quit.
        set
        {
            PlayerPrefs.SetInt("currentSelectBall", value);
            _currentSelectBall = value;
        }
    }


    /// <summary>
    /// Same read-through pattern as currentSelectBall. A fresh install starts at 0 coins because of
    /// the default argument.
    /// </summary>
    public int playerCoins
    {
        get
        {
            _playerCoins = PlayerPrefs.GetInt("playerCoins", 0);
            return _playerCoins;
        }
        set
        {
            PlayerPrefs.SetInt("playerCoins", value);
            _playerCoins = value;
        }
    }

    /// <summary>
    /// Ball1 to Ball26 all follow one pattern: the getter reloads from PlayerPrefs key "_ballN"
    /// with default 0, and the setter writes that key and then the cache. Any new ball needs its
    /// own field, property and key.
    /// </summary>
    public int Ball1
    {
        get
        {
            _ball1 = PlayerPrefs.GetInt("_ball1", 0);
            return _ball1;
        }
        set
        {
            PlayerPrefs.SetInt("_ball1", value);
            _ball1 = value;
        }
    }

    public int Ball2
    {
        get
        {
            _ball2 = PlayerPrefs.GetInt("_ball2", 0);
            return _ball2;
        }
        set
        {
            PlayerPrefs.SetInt("_ball2", value);
            _ball2 = value;
        }
    }

    public int Ball3
    {
        get
        {
            _ball3 = PlayerPrefs.GetInt("_ball3", 0);
            return _ball3;
        }
        set
        {
            PlayerPrefs.SetInt("_ball3", value);
            _ball3 = value;
        }
    }

    public int Ball4
    {
        get
        {
            _ball4 = PlayerPrefs.GetInt("_ball4", 0);
            return _ball4;
        }
        set
        {
            PlayerPrefs.SetInt("_ball4", value);
            _ball4 = value;
        }
    }

    public int Ball5
    {
        get
        {
            _ball5 = PlayerPrefs.GetInt("_ball5", 0);
            return _ball5;
        }
        set
        {
            PlayerPrefs.SetInt("_ball5", value);
            _ball5 = value;
        }
    }

    public int Ball6
    {
        get
        {
            _ball6 = PlayerPrefs.GetInt("_ball6", 0);
            return _ball6;
        }
        set
        {
            PlayerPrefs.SetInt("_ball6", value);
            _ball6 = value;
        }
    }

    public int Ball7
    {
        get
        {
            _ball7 = PlayerPrefs.GetInt("_ball7", 0);
            return _ball7;
        }
        set
        {
            PlayerPrefs.SetInt("_ball7", value);
            _ball7 = value;
        }
    }

    public int Ball8
    {
        get
        {
            _ball8 = PlayerPrefs.GetInt("_ball8", 0);
            return _ball8;
        }
        set
        {
            PlayerPrefs.SetInt("_ball8", value);
            _ball8 = value;
        }
    }

    public int Ball9
    {
        get
        {
            _ball9 = PlayerPrefs.GetInt("_ball9", 0);
            return _ball9;
        }
        set
        {
            PlayerPrefs.SetInt("_ball9", value);
            _ball9 = value;
        }
    }

    public int Ball10
    {
        get
        {
            _ball10 = PlayerPrefs.GetInt("_ball10", 0);
            return _ball10;
        }
        set
        {
            PlayerPrefs.SetInt("_ball10", value);
            _ball10 = value;
        }
    }

    public int Ball11
    {
        get
        {
            _ball11 = PlayerPrefs.GetInt("_ball11", 0);
            return _ball11;
        }
        set
        {
            PlayerPrefs.SetInt("_ball11", value);
            _ball11 = value;
        }
    }

    public int Ball12
    {
        get
        {
            _ball12 = PlayerPrefs.GetInt("_ball12", 0);
            return _ball12;
        }
        set
        {
            PlayerPrefs.SetInt("_ball12", value);
            _ball12 = value;
        }
    }

    public int Ball13
    {
        get
        {
            _ball13 = PlayerPrefs.GetInt("_ball13", 0);
            return _ball13;
        }
        set
        {
            PlayerPrefs.SetInt("_ball13", value);
            _ball13 = value;
        }
    }

    public int Ball14
    {
        get
        {
            _ball14 = PlayerPrefs.GetInt("_ball14", 0);
            return _ball14;
        }
        set
        {
            PlayerPrefs.SetInt("_ball14", value);
            _ball14 = value;
        }
    }

    public int Ball15
    {
        get
        {
            _ball15 = PlayerPrefs.GetInt("_ball15", 0);
            return _ball15;
        }
        set
        {
            PlayerPrefs.SetInt("_ball15", value);
            _ball15 = value;
        }
    }

    public int Ball16
    {
        get
        {
            _ball16 = PlayerPrefs.GetInt("_ball16", 0);
            return _ball16;
        }
        set
        {
            PlayerPrefs.SetInt("_ball16", value);
            _ball16 = value;
        }
    }

    public int Ball17
    {
        get
        {
            _ball17 = PlayerPrefs.GetInt("_ball17", 0);
            return _ball17;
        }
        set
        {
            PlayerPrefs.SetInt("_ball17", value);
            _ball17 = value;
        }
    }

    public int Ball18
    {
        get
        {
            _ball18 = PlayerPrefs.GetInt("_ball18", 0);
            return _ball18;
        }
        set
        {
            PlayerPrefs.SetInt("_ball18", value);
            _ball18 = value;
        }
    }

    public int Ball19
    {
        get
        {
            _ball19 = PlayerPrefs.GetInt("_ball19", 0);
            return _ball19;
        }
        set
        {
            PlayerPrefs.SetInt("_ball19", value);
            _ball19 = value;
        }
    }

    public int Ball20
    {
        get
        {
            _ball20 = PlayerPrefs.GetInt("_ball20", 0);
            return _ball20;
        }
        set
        {
            PlayerPrefs.SetInt("_ball20", value);
            _ball20 = value;
        }
    }

    public int Ball21
    {
        get
        {
            _ball21 = PlayerPrefs.GetInt("_ball21", 0);
            return _ball21;
        }
        set
        {
            PlayerPrefs.SetInt("_ball21", value);
            _ball21 = value;
        }
    }

    public int Ball22
    {
        get
        {
            _ball22 = PlayerPrefs.GetInt("_ball22", 0);
            return _ball22;
        }
        set
        {
            PlayerPrefs.SetInt("_ball22", value);
            _ball22 = value;
        }
    }

    public int Ball23
    {
        get
        {
            _ball23 = PlayerPrefs.GetInt("_ball23", 0);
            return _ball23;
        }
        set
        {
            PlayerPrefs.SetInt("_ball23", value);
            _ball23 = value;
        }
    }

    public int Ball24
    {
        get
        {
            _ball24 = PlayerPrefs.GetInt("_ball24", 0);
            return _ball24;
        }
        set
        {
            PlayerPrefs.SetInt("_ball24", value);
            _ball24 = value;
        }
    }

    public int Ball25
    {
        get
        {
            _ball25 = PlayerPrefs.GetInt("_ball25", 0);
            return _ball25;
        }
        set
        {
            PlayerPrefs.SetInt("_ball25", value);
            _ball25 = value;
        }
    }

    public int Ball26
    {
        get
        {
            _ball26 = PlayerPrefs.GetInt("_ball26", 0);
            return _ball26;
        }
        set
        {
            PlayerPrefs.SetInt("_ball26", value);
            _ball26 = value;
        }
    }




    /// <summary>
    /// Chooses the banner call for request Type 1: UShowNativeBanner when true, UShowBanner when
    /// false.
    /// </summary>
    public bool isNativeBanner;
    /// <summary>
    /// Chooses which interstitial call AdShowRequest_Unity makes for request Type 2.
    /// </summary>
    public ADType m_ADType;
    /// <summary>
    /// Ad unit groups read by Demo1 through indexes 0 to 5, so that path needs at least six
    /// entries.
    /// </summary>
    [SerializeField]
    AD_Data Multiple_ADdata;

    /// <summary>
    /// Cached by GetInstance after the first successful scene search.
    /// </summary>
    static SDKManager instance;
    /// <summary>
    /// Anything other than AD makes Awake set Hide. Default also makes Quit_UnityByType call
    /// Application.Quit.
    /// </summary>
    [SerializeField]
    public SDKType m_SDKType;
    /// <summary>
    /// Once true it is never set back to false here. Because it is static, it stays in force for
    /// every instance and every later scene.
    /// </summary>
    static bool Hide = false;
    /// <summary>
    /// Channel string set in Start from GetChanel. It stays null when Hide makes Start return
    /// first.
    /// </summary>
    public static string type;
    /// <summary>
    /// Lets Update watch for the Escape key, which Unity reports for the Android back button.
    /// </summary>
    public bool UpdateToQuit;
    public bool isDebugLog;

    /// <summary>
    /// Set in Start for every channel other than the first two checked. When true, ID 2 requests
    /// become full-screen video, and quitting uses Application.Quit.
    /// </summary>
    public static bool cps = false;

    /// <summary>
    /// When true, Start schedules ShowAdvertisingBannerTen every 30 seconds after a 30 second
    /// delay.
    /// </summary>
    public bool isShowBannerTen = true;

    /// <summary>
    /// Falls back to searching the scene when nothing is cached yet, and returns null if no
    /// SDKManager exists.
    /// </summary>
    public static SDKManager GetInstance()
    {
        if (instance == null)
            instance = FindObjectOfType<SDKManager>();
        return instance;
    }

    /// <summary>
    /// Runs before any Start, so Hide is already final when Start and the bridge methods check it.
    /// </summary>
    void Awake()
    {
        // Gives the object a fixed name so that anything that addresses it by name, such as a
        // native message sent to a GameObject, finds it.
        gameObject.name = "SDKManager";

        DontDestroyOnLoad(gameObject);

        if (m_SDKType != SDKType.AD)
            Hide = true;



        // Even with SDKType.AD, Hide is set here off Android (for example in the Editor), because
        // the AndroidJavaClass calls below only work on Android.
        if( Application.platform != RuntimePlatform.Android)
        {
            Hide = true;
        }
        

    }

    /// <summary>
    /// Checks every frame only when UpdateToQuit is set; Escape then hands off to Quit_UnityByType.
    /// </summary>
    private void Update()
    {
        if (!UpdateToQuit) 
            return;
        else
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Quit_UnityByType();
            }
        }
    }

    /// <summary>
    /// Alternative setup sequence. It registers six multi-unit native interstitial groups from
    /// Multiple_ADdata with params 1 to 6, then single-unit interstitials, banner and reward.
    /// int.Parse on the event code throws a FormatException if that constant is not numeric.
    /// </summary>
    void Demo1()
    {
        //Main
        //间推
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[0].ADID, Multiple_ADdata.m_Data[0].OPENID, 1, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[1].ADID, Multiple_ADdata.m_Data[1].OPENID, 2, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[2].ADID, Multiple_ADdata.m_Data[2].OPENID, 3, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[3].ADID, Multiple_ADdata.m_Data[3].OPENID, 4, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[4].ADID, Multiple_ADdata.m_Data[4].OPENID, 5, -1);
        UInitMultipleNativeInterstitialAd(Multiple_ADdata.m_Data[5].ADID, Multiple_ADdata.m_Data[5].OPENID, 6, -1);

        UInitNativeInterstitialAd("00000", "0000", 1, -1);
        UInitNativeInterstitialAd2("", "", 1, -1);
        UInitBanner("00000", "0000", 0, -1);
        UInitReward("", "", int.Parse(EventTypeCode._eventCodeIndex2), -1);
        //广告插屏
        UInitInterstitialAd("00000", "000", 1, -1);
        UInitInterstitialAd2("mosad", "000", 1, -1);
        initInterstitialAd2_Over("mosad");

        //SubStart
        //Banner
        UInitBanner("00000", "0000", 0, -1);

        UInitReward("", "", int.Parse(EventTypeCode._eventCodeIndex2), -1);
    }
    /// <summary>
    /// When Hide is set, the early return also skips the repeating banner and the delayed first
    /// request below.
    /// </summary>
    void Start()
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            // Reads the channel once. Each branch below calls UInit* with fixed ad and open IDs,
            // and the limit of -1 is passed through unchanged.
            type = GetChanel();
            if (type == "oppo")
            {

            }
            else if (type == "vivo")
            {

            }
            else
            {
                // cps is set before the per-channel branches, so it applies to any channel outside
                // the first two, including one with no matching branch.
                cps = true;
                if (type == "乐哈哈")
                {
                    UInitBanner("aiqiyi", "9149", 1, -1);
                    UInitReward("aiqiyi", "9150", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                    UInitFullScreenVideo("aiqiyi", "9151", 2, -1);
                    UInitInterstitialAd("aiqiyi", "9152", 1, -1);
                }
                else if (type == "7723分")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitReward("aiqiyi", "6858", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "瞬玩")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "易用汇")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitReward("aiqiyi", "6858", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "锤子")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "7723")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "2345")
                {
                    UInitBanner("aiqiyi", "6892", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "6893", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6894", 1, -1);
                }
                else if (type == "233")
                {
                    UInitBanner("aiqiyi", "7072", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "7073", 2, -1);
                    UInitInterstitialAd("aiqiyi", "7074", 1, -1);
                }
                else if (type == "聚丰")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "海信")
                {
                    UInitBanner("aiqiyi", "6857", 1, -1);
                    UInitFullScreenVideo("aiqiyi", "6859", 2, -1);
                    UInitInterstitialAd("aiqiyi", "6860", 1, -1);
                }
                else if (type == "360")
                {
                    // This channel registers only a reward unit. Banner and interstitial requests
                    // still reach the activity, which has no matching units set up here.
                    UInitReward("YOUR_AD_APP_ID", "7582", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                }
                else if (type == "美图")
                {
                    UInitBanner("aiqiyi", "7695", 1, -1);
                    UInitReward("aiqiyi", "7696", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                    UInitFullScreenVideo("aiqiyi", "7697", 2, -1);
                    UInitInterstitialAd("aiqiyi", "7698", 1, -1);
                    // Channel-specific account login and identity verification calls, made after
                    // that channel's ad units are registered.
                    ULoginByMeiTu();
                    UVerifiedInfoByMeiTu();
                }
                else if (type == "咪咕")
                {
                    UInitBanner("aiqiyi", "7817", 1, -1);
                    UInitReward("aiqiyi", "7818", int.Parse(EventTypeCode._eventCodeIndex10), -1);
                    UInitFullScreenVideo("aiqiyi", "7819", 2, -1);
                    UInitInterstitialAd("aiqiyi", "7820", 1, -1);
                }
            }
        }

        // InvokeRepeating finds the method by name, so renaming ShowAdvertisingBannerTen breaks
        // this schedule silently.
        if (isShowBannerTen)
            InvokeRepeating(
            "ShowAdvertisingBannerTen",
            30,
            30
        );

        StartCoroutine(startShowAdvertising());
    }

    /// <summary>
    /// Passes the activity to its own ULogin method. Unlike most bridge methods it does not check
    /// Hide, so it is only safe where Start already passed that check.
    /// </summary>
    public void ULoginByMeiTu()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("ULogin", jo);
        }
    }


    public void UVerifiedInfoByMeiTu()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UVerifiedInfo", jo);
        }
    }

    /// <summary>
    /// Waits 2.5 seconds, then requests Type 1 with ID 0, which AdShowRequest_Unity turns into a
    /// banner show. The showAdvertising argument does not affect the request.
    /// </summary>
    public System.Collections.IEnumerator startShowAdvertising(ShowAdvertisingCode showAdvertising = ShowAdvertisingCode._CHAPING)
    {
        yield return new WaitForSeconds(2.5f);
        AdShowRequest_Unity(1, 0, "");
        debugLog("开始游戏弹出插屏");
    }

    /// <summary>
    /// Logs through Debug.LogError, and only when isDebugLog is on.
    /// </summary>
    void debugLog(string str)
    {
        if (isDebugLog)
            Debug.LogError(str);
    }

    /// <summary>
    /// Type 2 with ID 1. ID is not 2, so no remapping happens, and m_ADType picks the interstitial
    /// call, for example UShowInterstitialAd(1) for NORMAL_1.
    /// </summary>
    public void ShowAdvertising40()
    {
        AdShowRequest_Unity(2, 1, "");
    }

    /// <summary>
    /// Target of the InvokeRepeating set up in Start; it sends the same banner request as the
    /// startup coroutine.
    /// </summary>
    void ShowAdvertisingBannerTen()
    {
        AdShowRequest_Unity(1, 0, "");
    }

    /// <summary>
    /// Example: ShowAdvertising(_SHIPIN, "10", "", code) stores code in rewardADS and sends
    /// AdShowRequest_Unity(3, 10), which calls UShowReward(10). When onAdClick later receives "10",
    /// disposeRewardCall grants that code. Any other ID clears rewardADS to NONE.
    /// </summary>
    public void ShowAdvertising(ShowAdvertisingCode showAdvertising, string AdvertisingID, string str = "", EventTypeCodeRewardADSCode eventTypeCodeRewardADSCode = EventTypeCodeRewardADSCode.NONE)
    {
        if (AdvertisingID == "10")
            rewardADS = eventTypeCodeRewardADSCode;
        else
            rewardADS = EventTypeCodeRewardADSCode.NONE;

        // The enum value is cast straight to the request type (2 for interstitial, 3 for reward).
        // int.Parse throws a FormatException on a non-numeric AdvertisingID, before any request is
        // sent.
        AdShowRequest_Unity((ushort)showAdvertising, int.Parse(AdvertisingID), "");
        debugLog(str);
    }

    #region 方法

    /// <summary>
    /// Returns an empty string under Hide. Otherwise it returns the string from the activity's
    /// UChannel method.
    /// </summary>
    public string GetChanel()
    {
        if (Hide)
            return "";
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            return jc.GetStatic<AndroidJavaObject>("currentActivity").Call<string>("UChannel");
        }
    }

    /// <summary>
    /// Status query forwarded to the activity. Under Hide it answers false without any native call.
    /// </summary>
    public bool InterstitialAdHide(int param)
    {
        if (Hide)
            return false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            return jc.GetStatic<AndroidJavaObject>("currentActivity").Call<bool>("isInterstitialAdHide", param);
        }
    }

    /// <summary>
    /// Like InterstitialAdHide but keyed by ad ID. It also answers false when no current activity
    /// is available.
    /// </summary>
    public bool InterstitialAdHide2(string adId, int param)
    {
        if (Hide)
            return false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo == null)
                return false;
            return jo.Call<bool>("isInterstitialAdHide2", adId, param);
        }
    }

    /// <summary>
    /// The same pattern as InterstitialAdHide, for the native interstitial type.
    /// </summary>
    public bool isNativeInterstitialAdHide(int param)
    {
        if (Hide)
            return false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            return jc.GetStatic<AndroidJavaObject>("currentActivity").Call<bool>("isNativeInterstitialAdHide", param);
        }
    }

    public bool isNativeInterstitialAdHide2(string adId, int param)
    {
        if (Hide)
            return false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            return jc.GetStatic<AndroidJavaObject>("currentActivity").Call<bool>("isNativeInterstitialAdHide2", adId, param);
        }
    }

    /// <summary>
    /// Reward status query. Under Hide it returns false.
    /// </summary>
    public bool isRewardHide(int param)
    {
        if (Hide)
            return false;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            return jc.GetStatic<AndroidJavaObject>("currentActivity").Call<bool>("isRewardHide", param);
        }
    }
    public void UPopularize()
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            jc.GetStatic<AndroidJavaObject>("currentActivity").Call("UPopularize");
        }
    }


    /// <summary>
    /// All UInit* methods pass the activity itself as the first argument, followed by the ad ID,
    /// open ID, a position or slot number, and the limit.
    /// </summary>
    void UInitNativeBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeBanner", jo, adId, openId, gravity, limit);
        }
    }

    void UInitInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    void UInitInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitInterstitialAd2", jo, adId, openId, param, limit);
        }
    }

    void UInitNativeInterstitialAd(string adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd", jo, adId, openId, param, limit);
        }
    }

    void UInitNativeInterstitialAd2(string adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitNativeInterstitialAd2", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// Sent after UInitInterstitialAd2 in Demo1 with the same ad ID; it appears to mark the end of
    /// that unit's setup.
    /// </summary>
    void initInterstitialAd2_Over(string adId)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            jc.GetStatic<AndroidJavaObject>("currentActivity").Call("initInterstitialAd2_Over", adId);
        }
    }

    /// <summary>
    /// param is the slot number that UShowReward later receives as its ID; Start registers reward
    /// units with the numeric value of _eventCodeIndex10.
    /// </summary>
    void UInitReward(string adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitReward", jo, adId, openId, param, limit);
        }
    }

    void UInitFullScreenVideo(string adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitFullScreenVideo", jo, adId, openId, param, limit);
        }
    }

    /// <summary>
    /// gravity is passed as given. Start passes 1, and Demo1 passes 0.
    /// </summary>
    void UInitBanner(string adId, string openId, int gravity, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitBanner", jo, adId, openId, gravity, limit);
        }
    }

    /// <summary>
    /// Sends the whole array of ad IDs in one call, so one param slot can hold several units.
    /// </summary>
    void UInitMultipleNativeInterstitialAd(string[] adId, string openId, int param, int limit)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            jo.Call("UInitMultipleNativeInterstitialAd", jo, adId, openId, param, limit);
        }
    }
    #endregion





    /// <summary>
    /// Same dispatch as the Type 2 branch of AdShowRequest_Unity, but the caller picks the ad type
    /// and the ad ID instead of m_ADType and the fixed strings.
    /// </summary>
    void ShowinitInterstitialAd(ADType AD_TYPE, int Parm, string ADID = "")
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                switch (AD_TYPE)
                {
                    case ADType.NORMAL_1:
                        jo.Call("UShowInterstitialAd", Parm);
                        break;
                    case ADType.NORMAL_2:
                        jo.Call("UShowInterstitialAd2", ADID, Parm);
                        break;
                    case ADType.NATIVE_1:
                        jo.Call("UShowNativeInterstitialAd", Parm);
                        break;
                    case ADType.NATIVE_2:
                        jo.Call("UShowNativeInterstitialAd2", ADID, Parm);
                        break;
                    case ADType.NATIVE_MUL:
                        jo.Call("UShowMultipleNativeInterstitialAd", Parm);
                        break;
                }
            }
        }
    }
    /// <summary>
    /// Type codes are 1 banner, 2 interstitial, 3 reward and 4 full-screen video. The ID is
    /// forwarded as the slot number, and AD_ID does not affect the call.
    /// </summary>
    public void AdShowRequest_Unity(ushort Type, int ID = 0, string AD_ID = "")
    {
        if (Hide)
            return;

        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
            {
                // ID 2 overrides the requested Type. Example: with cps set, AdShowRequest_Unity(3,
                // 2) becomes Type 4 and calls UShowFullScreenVideo(2); without cps the same call
                // becomes Type 2 and shows an interstitial.
                if (cps)
                {
                    if (ID == 2)
                        Type = 4;
                }
                else
                {
                    if (ID == 2)
                        Type = 2;
                }
                if (Type == 1)
                {
                    if (isNativeBanner)
                        jo.Call("UShowNativeBanner");
                    else
                        jo.Call("UShowBanner");
                }
                else if (Type == 2)
                {
                    switch (m_ADType)
                    {
                        case ADType.NORMAL_1:
                            jo.Call("UShowInterstitialAd", ID);
                            break;
                        case ADType.NORMAL_2:
                            // The ad ID strings for NORMAL_2 and NATIVE_2 are fixed here;
                            // ShowinitInterstitialAd lets the caller choose them.
                            jo.Call("UShowInterstitialAd2", "HaoYouKuaiBao", ID);
                            break;
                        case ADType.NATIVE_1:
                            jo.Call("UShowNativeInterstitialAd", ID);
                            break;
                        case ADType.NATIVE_2:
                            jo.Call("UShowNativeInterstitialAd2", " ", ID);
                            break;
                        case ADType.NATIVE_MUL:
                            jo.Call("UShowMultipleNativeInterstitialAd", ID);
                            break;
                    }
                }
                else if (Type == 3)
                {
                    jo.Call("UShowReward", ID);
                }
                else if (Type == 4)
                {
                    jo.Call("UShowFullScreenVideo", ID);
                }
                else
                {
                    // Any Type other than 1 to 4 only prints a message and shows nothing.
                    print("=========>>>>>>AdTypeUnknown" + Type);
                }
            }
        }
    }
    /// <summary>
    /// Returns quietly under Hide or when there is no current activity.
    /// </summary>
    void showToast(string msg)
    {
        if (Hide)
            return;
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo == null)
                return;
            jo.Call("showToast", msg);
        }
    }
    /// <summary>
    /// Asks the activity to run its own quit, passing itself. There is no Hide check here;
    /// Quit_UnityByType reaches this only when cps is false and the SDK type is AD.
    /// </summary>
    public void Quit_Unity()
    {
        print("SDKQuit");
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
            if (jo != null)
                jo.Call("UQuitGame", jo);
        }
    }


    /// <summary>
    /// Example: on a channel that set cps, Escape calls Application.Quit even with SDKType.AD;
    /// otherwise AD type quits through the activity.
    /// </summary>
    public void Quit_UnityByType()
    {
        if (cps)
            Application.Quit();
        else if (m_SDKType == SDKType.Default)
            Application.Quit();
        else
            Quit_Unity();
    }

    /// <summary>
    /// These handlers take no action on their events; their names and single object parameter are
    /// kept as they are.
    /// </summary>
    void onAdReady(System.Object obj)
    {
    }
    void onAdClose(System.Object obj)
    {
    }
    void onAdShow(System.Object obj)
    {
    }
    void onAdFailed(System.Object obj)
    {
    }
    /// <summary>
    /// obj as string turns a non-string into null, and a switch on a null string goes to default,
    /// so only the string "10" has an effect.
    /// </summary>
    void onAdClick(System.Object obj)
    {
        print("onAdClick===" + obj);
        if (obj == null)
            return;
        switch (obj as string)
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "4":
                break;
            case "5":
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
            case "9":
                break;
            case "10":
                disposeRewardCall();
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs the reward stored by ShowAdvertising. The first three cases need a GameManagerLANNONOR
    /// in the loaded scene. rewardADS is not cleared here, so another "10" click before the next
    /// ShowAdvertising call repeats the same reward.
    /// </summary>
    void disposeRewardCall()
    {
        switch (rewardADS)
        {
            case EventTypeCodeRewardADSCode.NONE:
                debugLog("传入回调方法索引为:NONE");
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex:
                FindObjectOfType<GameManagerLANNONOR>().videoClickCallBack();
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex2:
                FindObjectOfType<GameManagerLANNONOR>().videoCallBack2();
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex3:
                FindObjectOfType<GameManagerLANNONOR>().randomUseBall();
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex4:
                // Codes 4 to 9 broadcast event codes 104 to 109 through Messenger, so listeners
                // must be registered by then to receive them.
                Messenger.Broadcast(EventTypeCode._eventCodeIndex104);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex5:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex105);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex6:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex106);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex7:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex107);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex8:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex108);
                break;
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex9:
                Messenger.Broadcast(EventTypeCode._eventCodeIndex109);
                break;
            // Codes 10 and 11 are accepted but grant nothing.
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex10:
            case EventTypeCodeRewardADSCode._eventRewardCodeIndex11:
                break;
        }
    }

    /// <summary>
    /// Expects "&lt;id&gt;_&lt;flag&gt;". For example, "10_1" splits into ["10", "1"] and reaches
    /// the switch, while "10_0" or a string without exactly one underscore returns early. No case
    /// currently does anything.
    /// </summary>
    void onShowMsg(System.Object obj)
    {
        print("onShowMsg===" + obj);
        if (obj == null)
            return;
        var str = (obj as string).Split('_');
        if (str.Length != 2)
            return;
        if (str[1] != "1")
            return;

        switch (str[0])
        {
            case "1":
                break;
            case "2":
                break;
            case "3":
                break;
            case "4":
                break;
            case "5":
                break;
            case "6":
                break;
            case "7":
                break;
            case "8":
                break;
            case "9":
                break;
            case "10":
                break;
            default:
                break;
        }
    }
}

/// <summary>
/// Order of values matches the switch cases that choose between single, second-variant, native and
/// multi-unit interstitial calls.
/// </summary>
public enum ADType
{
    NORMAL_1,
    NORMAL_2,
    NATIVE_1,
    NATIVE_2,
    NATIVE_MUL
}

/// <summary>
/// Default keeps all ad calls off and quits through Application.Quit; AD enables the Android bridge
/// when running on Android.
/// </summary>
public enum SDKType
{
    Default,
    AD
}

/// <summary>
/// Serializable so the ad unit groups can be set in the Inspector through the Multiple_ADdata
/// field.
/// </summary>
[System.Serializable]
public class AD_Data
{
    public AD_Item[] m_Data;
}

/// <summary>
/// One ad group: an array of ad IDs sent together to UInitMultipleNativeInterstitialAd, plus one
/// open ID.
/// </summary>
[System.Serializable]
public class AD_Item
{
    public string[] ADID;
    public string OPENID;
}

/// <summary>
/// AdShowRequest_Unity的广告类型
/// </summary>
public enum ShowAdvertisingCode
{
    /// <summary>
    /// Values are the Type codes that AdShowRequest_Unity expects, so changing them changes which
    /// ad type is shown.
    /// </summary>
    _CHAPING = 2,//插屏
    _SHIPIN = 3//视频
}
