/*
 * Connects the game to the native app shell through numeric action codes. Calls go out through
 * CallAction_Void, which does not wait; CallAction_Void_Callback, which first queues a callback
 * for that action; or CallAction_Retstr, which returns a string answer directly. Answers arrive as
 * "action|result|param" strings in Native_Callback, possibly off the main thread, and are buffered
 * under a lock. A hidden FramePump object drains that buffer in LateUpdate, where Dispatch updates
 * state, raises the static events and resolves the oldest queued callback for the answer's code.
 * Purchases, ad removal and the rated flag are stored in PlayerPrefs, and Reset clears the
 * in-memory state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using UnityEngine.Events;

// The game's glue to the phone's app shell: calls go out through CallAction_*, answers ("action|result|param") come back through Native_Callback.
public partial class WJUtils : MonoBehaviour
{
    /// <summary>
    /// These values are the protocol shared with the app shell, so changing one breaks the matching
    /// native side. Codes that Dispatch handles must stay distinct, because two equal case labels
    /// in its switch do not compile.
    /// </summary>
    public const int ACTION_VOID_OPENURL = 1;
    public const int ACTION_VOID_SENDMAIL = 2;
    public const int ACTION_VOID_CALLBACK_DIALOG_YESNO = 3;
    public const int ACTION_RETSTR_GET_ALBUM_PATH = 5;
    public const int ACTION_VOID_CALLBACK_DIALOG_OK = 7;
    public const int ACTION_VOID_UPLOAD_PHOTO_FACEBOOK = 8;
    public const int _ACTION_VOID_CALLBACK_INAPP_PURCHASE = 11;
    public const int ACTION_VOID_GAME_INIT_COMPLETE = 14;
    public const int ACTION_RETSTR_GET_THISAPP_VERSION_NAME = 18;
    public const int _ACTION_VOID_MOREGAME_SHOW_BUTTON = 19;
    public const int _ACTION_VOID_MOREGAME_HIDE_BUTTON = 20;
    public const int ACTION_RETSTR_GET_DEVICE_MODEL = 26;
    public const int ACTION_VOID_AWARD_SHOW_DIALOG = 29;
    public const int ACTION_VOID_CHARTBOOST = 31;
    public const int ACTION_RETSTR_GET_DEVICE_TYPE = 33;
    public const int ACTION_IOS_SAVEPHOTO_TO_ALBUM = 34;
    public const int ACTION_RETSTR_GET_DEVICE_ORIENTATION = 38;
    public const int ACTION_RETSTR_TEMPORARY_PATH = 40;
    public const int ACTION_VOID_UMENG = 43;
    public const int ACTION_RETSTR_IOS_CACHE_PATH = 44;
    public const int ACTION_RETSTR_ADCOLONY_IS_READY = 52;
    public const int ACTION_RETSTR_GET_IDFA_ORIGINAL = 105;
    public const int ACTION_RETSTR_GET_IDFV_ORIGINAL = 112;
    public const int ACTION_RETSTR_INTERSTITIAL_READY = 118;
    public const int _ACTION_VOID_CALLBACK_INTERSTITIAL_START = 119;
    public const int _ACTION_VOID_CALLBACK_INTERSTITIAL_STOP = 120;
    public const int _ACTION_VOID_CALLBACK_INTERSTITIAL_FAIL = 121;
    public const int _ACTION_VOID_CALLBACK_SHOW_GDPR_DIALOG = 131;
    public const int _ACTION_VOID_GDPR_AD_STATUS = 132;
    public const int _ACTION_VOID_UI_IMPACT_FEEDBACK = 133;
    public const int _ACTION_RETSTR_LOCALE_COUNTRY_CODE = 134;
    public const int _ACTION_VOID_TORVILOR_CROSS_INTERSTITIAL = 135;
    public const int _ACTION_RETSTR_TORVILOR_ANDROID_NATIVE_VERSION = 136;
    public const int _ACTION_VOID_CHECK_IAP_PURCHASE_FINISH = 137;
    public const int _ACTION_RETSTR_GDPR_CONSENT = 138;
    public const int _ACTION_VOID_SHOW_FEEDLIST = 139;
    public const int _ACTION_VOID_HIDE_FEEDLIST = 140;
    public const int _ACTION_VOID_CALLBACK_FEEDLIST_SHOW = 141;
    public const int _ACTION_VOID_CALLBACK_FEEDLIST_HIDE = 142;
    public const int _ACTION_VOID_CALLBACK_MOREGAME_DATA_READY = 144;
    public const int _ACTION_VOID_MOREGAME_BUTTON_SHOW = 145;
    public const int _ACTION_VOID_MOREGAME_BUTTON_CLICK = 146;
    public const int _ACTION_RETSTR_GP_OWNED_ENTITLEMENT = 149;
    public const int _ACTION_RETSTR_REVIEW_STATUS = 151;
    public const int _ACTION_VOID_CALLBACK_BANNER_START = 153;
    public const int _ACTION_VOID_CALLBACK_BANNER_STOP = 154;
    public const int ACTION_VOID_CALLBACK_SHARE_RESULT = 999;
    public const int _ACTION_VOID_START_BANNER = 7010;
    public const int _ACTION_VOID_SET_MAX_USERID = 7031;
    public const int _ACTION_RETSTR_HAS_PERMISSION = 6000;
    public const int _ACTION_VOID_REQUEST_PERMISSION = 6001;
    public const int _ACTION_VOID_CALLBACK_REQUEST_PERMISSION = 6002;
    /// <summary>
    /// Dispatch and RetYes compare answer results against these exact, case-sensitive strings.
    /// </summary>
    public const string ACTION_RESULT_YES = "Y";
    public const string ACTION_RESULT_NO = "N";
    public const string ACTION_RESULT_OK = "O";
    public const string ACTION_RESULT_IAP_RESTORE_SUCCESS = "R";
    public const string DEVICE_ORIENTATION_UNKNOWN = "0";
    public const string DEVICE_ORIENTATION_LandscapeLeft = "3";
    public const string DEVICE_ORIENTATION_Portrait = "5";

    // App-shell actions not registered for Lua.
    internal const int _ACTION_VOID_CALLBACK_ADS_CLICK = 8001;
    internal const int _ACTION_VOID_HIDE_BANNER = 8002;
    internal const int _ACTION_VOID_PREPARE_INTERSTITIAL = 8003;
    internal const int _ACTION_VOID_SHOW_INTERSTITIAL = 8004;
    internal const int _ACTION_VOID_CALLBACK_MOREGAME_SHOW = 8005;
    internal const int _ACTION_VOID_CALLBACK_MOREGAME_HIDE = 8006;
    internal const int _ACTION_VOID_INIT_PROMOTE = 8007;
    internal const int _ACTION_VOID_CALLBACK_MOREGAME_DIALOG = 8008;
    internal const int _ACTION_VOID_MOREGAME_DIALOG_CONTINUE = 8009;
    internal const int _ACTION_VOID_MOREGAME_REPORT = 8010;
    internal const int _ACTION_VOID_CALLBACK_RATE_DIALOG = 8011;
    internal const int _ACTION_VOID_RATE_OPEN_STORE = 8012;
    internal const int _ACTION_VOID_CALLBACK_AR_CAMERA = 8013;
    internal const int _ACTION_VOID_NOTIFICATION_REGISTER = 8014;
    internal const int _ACTION_VOID_NOTIFICATION_CLEAR = 8015;
    internal const int _ACTION_VOID_NOTIFICATION_ADD = 8016;
    internal const int _ACTION_VOID_CALLBACK_FOR_PARENT_DIALOG = 8017;
    internal const int _ACTION_VOID_CALLBACK_GAMECENTER_LOGIN = 8020;
    internal const int _ACTION_VOID_GAMECENTER_SHOW_LEADERBOARD = 8021;
    internal const int _ACTION_VOID_GAMECENTER_SHOW_ACHIEVEMENT = 8022;
    internal const int _ACTION_VOID_GAMECENTER_SUBMIT_SCORE = 8023;
    internal const int _ACTION_VOID_GAMECENTER_SUBMIT_ACHIEVEMENT = 8024;
    internal const int _ACTION_RETSTR_REWARD_VIDEO_READY = 8030;
    internal const int _ACTION_VOID_CALLBACK_REWARD_VIDEO_PLAY = 8031;
    internal const int _ACTION_VOID_CALLBACK_REWARD_VIDEO_START = 8032;
    internal const int _ACTION_VOID_CALLBACK_REWARD_VIDEO_CLOSE = 8033;
    internal const int _ACTION_RETSTR_OFFERWALL_READY = 8040;
    internal const int _ACTION_VOID_CALLBACK_OFFERWALL = 8041;
    internal const int _ACTION_VOID_CALLBACK_OFFERWALL_STARTUP = 8042;
    internal const int _ACTION_RETSTR_NETWORK_TYPE = 8050;
    internal const int _ACTION_VOID_CALLBACK_HUAWEI_GIFT_CODE = 8060;
    internal const int _ACTION_VOID_CALLBACK_HUAWEI_SIGNIN_SHOW = 8061;
    internal const int _ACTION_VOID_HUAWEI_SIGNIN_HIDE = 8062;
    internal const int _ACTION_RETSTR_BUNDLE_ID = 8070;
    internal const int _ACTION_RETSTR_AUDIT_PACKAGE = 8071;
    internal const int _ACTION_RETSTR_PLATFORM_STORE = 8072;
    internal const int _ACTION_RETSTR_CHANNEL = 8073;
    internal const int _ACTION_RETSTR_OS_FULLNAME = 8074;
    internal const int _ACTION_RETSTR_DISPLAY_SCALE = 8075;
    internal const int _ACTION_RETSTR_OS_VERSION = 8076;
    internal const int _ACTION_RETSTR_PRODUCT_INFO = 8080;
    internal const int _ACTION_VOID_CALLBACK_INAPP_RESTORE = 8081;
    internal const int _ACTION_VOID_BROADCAST = 8090;
    internal const int _ACTION_VOID_SHARE_PHOTO = 8091;
    internal const int _ACTION_VOID_RICH_SHARE_PHOTO = 8092;

    public delegate void EventAppendWatermarkOver(Texture2D texture);
    public delegate void RewardVideoCallbackDelegate(string lockKey, int result);
    /// <summary>
    /// The callback receives the answer's action code and result field. The param part of the
    /// answer is not passed to it.
    /// </summary>
    public delegate void OnActionCallbackDelegate(int action, string result);

    /// <summary>
    /// These events are raised from Dispatch, so handlers run on the main thread inside LateUpdate.
    /// </summary>
    public static event UnityAction<string> OnInAppPurchaseRetrySuccess;
    public static event UnityAction<string> OnMoreGameDialogClickedCallback;
    public static event UnityAction<string> OnRateClickedCallback;
    public static event UnityAction<bool> OnChartboostParentControlCallback;
    public static event UnityAction<bool> OnShareResultCallback;
    public static event UnityAction<bool> OnRequestCameraPermissionCallback;
    public static event Action OnInterstitialStart;
    public static event Action OnInterstitialStop;
    public static event Action OnInterstitialFail;
    public static event Action OnAdsClick;
    public static event Action OnFeedListShow;
    public static event Action OnFeedListHide;
    public static event Action OnBannerShow;
    public static event Action OnBannerHide;
    public static event Action OnMoreGameShow;
    public static event Action OnMoreGameHide;
    public static event Action OnMoreGameButtonClickedCallback;
    public static event Action OnGetFreeRewardVideoClose;
    public static event Action OnGetFreeRewardVideoStart;
    public static event Action OnShowGDPRDialog;
    public static event RewardVideoCallbackDelegate OnGetFreeRewardVideoCallback;
    public static event Action<int> OnOfferwallCallback;

    public static bool s_started;
    /// <summary>
    /// When set, every successful purchase, restore or retry confirmation also stores the
    /// ads-removed flag through MarkPurchased.
    /// </summary>
    public static bool s_removeAdsByPurchaseAnything;
    /// <summary>
    /// These three sources hold the param of the latest answer that reported an ad click,
    /// interstitial start or failure, or reward video start.
    /// </summary>
    public static string adClickSource = "";
    public static string interstitialSource = "";
    public static string rewardedVideoSource = "";
    /// <summary>
    /// Plain delegate fields that any caller can overwrite. Reset sets them to null along with the
    /// event handlers.
    /// </summary>
    public static UnityAction<bool> OnSubscription;
    public static UnityAction<string> OnIapFail;
    public static UnityAction<string> OnHuaWeiGiftCodeSuccessed;
    /// <summary>
    /// Filled by GetProductInfoList and read by GetProductPriceByIapId. Entries from earlier calls
    /// are kept until overwritten or until Reset.
    /// </summary>
    public static Dictionary<string, string> sProductInfoListCache = new Dictionary<string, string>();

    static WJUtils s_instance;
    /// <summary>
    /// Answers waiting to be dispatched. Every access locks the list itself because the shell may
    /// add to it from another thread.
    /// </summary>
    static readonly List<string> s_answers = new List<string>();
    // Each action's callbacks in the order asked; an answer goes to the oldest waiting one.
    static readonly Dictionary<int, Queue<OnActionCallbackDelegate>> s_actionCallbacks = new Dictionary<int, Queue<OnActionCallbackDelegate>>();
    /// <summary>
    /// Records whether the game asked for the banner. s_adsReallyVisible instead follows the
    /// shell's banner start and stop answers.
    /// </summary>
    static bool s_adsVisible;
    static bool s_adsReallyVisible;
    static bool s_iapDisabled;
    static bool s_moreGameDialogClickEnabled;
    static bool s_rateClickEnabled;
    static Vector2 s_adsRealSize;
    static string s_moreGameData = "";
    /// <summary>
    /// Starts at int.MaxValue, so IsUseNewAndroidAdRule stays false until
    /// SetTorvilorNativeAndroidVersion lowers it, unless the shell itself answers int.MaxValue.
    /// </summary>
    static int s_androidRuleVersion = int.MaxValue;

    public static WJUtils SharedInstance
    {
        get
        {
            return s_instance;
        }
    }

    // Unity calls instance messages only.
    sealed class FramePump : MonoBehaviour
    {
        /// <summary>
        /// Forwards Unity's per-frame LateUpdate to the static drain. The pump lives on the same
        /// object as s_instance.
        /// </summary>
        void LateUpdate()
        {
            WJUtils.LateUpdate();
        }
    }

    /// <summary>
    /// Creates the carrier object at most once. DontDestroyOnLoad keeps it, and so the answer
    /// drain, alive across scene loads.
    /// </summary>
    static void EnsureInstance()
    {
        if (s_instance != null) return;
        GameObject go = new GameObject("WJUtils");
        DontDestroyOnLoad(go);
        s_instance = go.AddComponent<WJUtils>();
        go.AddComponent<FramePump>();
    }

    // Test-facing: drops handlers, pending answers and the session's state.
    internal static void Reset()
    {
        // Uses reflection to null every static field of delegate type. This covers the hidden
        // backing fields of the static events, so all handlers are dropped without naming each
        // one.
        foreach (FieldInfo f in typeof(WJUtils).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
        {
            if (typeof(Delegate).IsAssignableFrom(f.FieldType)) f.SetValue(null, null);
        }
        lock (s_answers) s_answers.Clear();
        s_actionCallbacks.Clear();
        s_getFreeUnlocked.Clear();
        s_lastClickTimes.Clear();
        sProductInfoListCache.Clear();
        s_started = s_adsVisible = s_adsReallyVisible = s_iapDisabled = s_moreGameDialogClickEnabled = s_rateClickEnabled = s_removeAdsByPurchaseAnything = false;
        s_firstRun = -1;
        // Unity's Destroy takes effect at the end of the frame. s_instance is cleared at once, so
        // the next EnsureInstance builds a fresh object.
        if (s_instance != null) Destroy(s_instance.gameObject);
        s_instance = null;
        ReleaseLastScreenshot();
    }

    /// <summary>
    /// Every call ensures the carrier object exists, but the init-complete message goes out only
    /// once until Reset clears s_started.
    /// </summary>
    public static void Start()
    {
        EnsureInstance();
        if (s_started) return;
        s_started = true;
        Send(ACTION_VOID_GAME_INIT_COMPLETE);
    }

    /// <summary>
    /// Copies and clears the buffer under the lock, then dispatches outside it so handlers never
    /// hold up the shell's thread. An answer posted during dispatch waits for the next frame.
    /// </summary>
    public static void LateUpdate()
    {
        string[] answers;
        lock (s_answers)
        {
            answers = s_answers.ToArray();
            s_answers.Clear();
        }
        foreach (string answer in answers) Dispatch(answer);
    }

    // Called by the app shell, possibly from its own thread.
    public static void Native_Callback(string message)
    {
        // A null message is stored as "". It then fails to parse and is logged as malformed, with
        // no effect on any queue.
        lock (s_answers) s_answers.Add(message ?? "");
    }

    internal static bool ParseAnswer(string message, out int action, out string result, out string param)
    {
        // Splits into at most 3 parts, so the param may itself contain '|'. "11|Y|a,b" gives
        // action 11, result "Y" and param "a,b". "14" gives action 14 with an empty result and
        // param. Only the action part must parse.
        string[] parts = (message ?? "").Split('|', 3);
        result = parts.Length > 1 ? parts[1] : "";
        param = parts.Length > 2 ? parts[2] : "";
        return int.TryParse(parts[0].Trim(), out action);
    }

    static void Dispatch(string message)
    {
        int action;
        string result;
        string param;
        if (!ParseAnswer(message, out action, out result, out param))
        {
            Debug.LogWarning("WJUtils: malformed native answer '" + message + "'");
            return;
        }
        // Only an exact "Y" counts as yes. Other results, including "N" or "O", take the no path
        // in the cases below.
        bool yes = result == ACTION_RESULT_YES;
        switch (action)
        {
            case _ACTION_VOID_CALLBACK_INAPP_PURCHASE:
            case _ACTION_VOID_CALLBACK_INAPP_RESTORE:
                // A purchase or restore succeeds on "Y" or "R". Each comma-separated id in the
                // param is stored, so "a,,b" marks a and b. A failed restore raises no failure
                // event.
                if (yes || result == ACTION_RESULT_IAP_RESTORE_SUCCESS)
                {
                    foreach (string id in param.Split(',', StringSplitOptions.RemoveEmptyEntries)) MarkPurchased(id);
                }
                else if (action == _ACTION_VOID_CALLBACK_INAPP_PURCHASE && OnIapFail != null)
                {
                    OnIapFail(param);
                }
                break;
            case _ACTION_VOID_CHECK_IAP_PURCHASE_FINISH:
                // A retry confirmation stores the purchase and then notifies handlers. Any other
                // result is ignored here but still resolves a waiting callback below.
                if (!yes) break;
                MarkPurchased(param);
                if (OnInAppPurchaseRetrySuccess != null)
                    OnInAppPurchaseRetrySuccess(param);
                break;
            case _ACTION_VOID_CALLBACK_INTERSTITIAL_START:
                interstitialSource = param;
                if (OnInterstitialStart != null)
                    OnInterstitialStart();
                break;
            case _ACTION_VOID_CALLBACK_INTERSTITIAL_STOP:
                if (OnInterstitialStop != null)
                    OnInterstitialStop();
                break;
            case _ACTION_VOID_CALLBACK_INTERSTITIAL_FAIL:
                interstitialSource = param;
                if (OnInterstitialFail != null)
                    OnInterstitialFail();
                break;
            case _ACTION_VOID_CALLBACK_ADS_CLICK:
                adClickSource = param;
                if (OnAdsClick != null)
                    OnAdsClick();
                break;
            case _ACTION_VOID_CALLBACK_FEEDLIST_SHOW:
                if (OnFeedListShow != null)
                    OnFeedListShow();
                break;
            case _ACTION_VOID_CALLBACK_FEEDLIST_HIDE:
                if (OnFeedListHide != null)
                    OnFeedListHide();
                break;
            case _ACTION_VOID_CALLBACK_BANNER_START:
                s_adsReallyVisible = true;
                // The param must be exactly "width,height". "320,50" sets the size to (320,50),
                // "320" sets zero, and an unparsable part such as in "x,50" becomes 0, giving
                // (0,50).
                string[] wh = param.Split(',');
                s_adsRealSize = wh.Length == 2 ? new Vector2(ParseFloat(wh[0], 0f), ParseFloat(wh[1], 0f)) : Vector2.zero;
                if (OnBannerShow != null)
                    OnBannerShow();
                break;
            case _ACTION_VOID_CALLBACK_BANNER_STOP:
                s_adsReallyVisible = false;
                s_adsRealSize = Vector2.zero;
                if (OnBannerHide != null)
                    OnBannerHide();
                break;
            case _ACTION_VOID_CALLBACK_MOREGAME_SHOW:
                if (OnMoreGameShow != null)
                    OnMoreGameShow();
                break;
            case _ACTION_VOID_CALLBACK_MOREGAME_HIDE:
                if (OnMoreGameHide != null)
                    OnMoreGameHide();
                break;
            case _ACTION_VOID_CALLBACK_MOREGAME_DATA_READY:
                // Stored data makes IsMoreGameEnabled true and is sent again by ShowMoreGame. A
                // non-yes answer keeps the previous data.
                if (yes) s_moreGameData = param;
                break;
            case _ACTION_VOID_MOREGAME_BUTTON_CLICK:
                if (OnMoreGameButtonClickedCallback != null)
                    OnMoreGameButtonClickedCallback();
                break;
            case _ACTION_VOID_CALLBACK_MOREGAME_DIALOG:
                // The click is forwarded only after SetMoreGameDialogClickCallbackEnabled(true).
                // Handlers receive the result field, not the param.
                if (s_moreGameDialogClickEnabled && OnMoreGameDialogClickedCallback != null)
                    OnMoreGameDialogClickedCallback(result);
                break;
            case _ACTION_VOID_CALLBACK_RATE_DIALOG:
                if (s_rateClickEnabled && OnRateClickedCallback != null)
                    OnRateClickedCallback(result);
                break;
            case _ACTION_VOID_CALLBACK_REWARD_VIDEO_PLAY:
                // The lock key is unlocked before the event fires, so handlers already see
                // IsGetFreeUnlocked as true. Handlers receive 1 for yes and 0 for anything else.
                if (yes) SetGetFreeUnlocked(param);
                if (OnGetFreeRewardVideoCallback != null)
                    OnGetFreeRewardVideoCallback(param, yes ? 1 : 0);
                break;
            case _ACTION_VOID_CALLBACK_REWARD_VIDEO_START:
                rewardedVideoSource = param;
                if (OnGetFreeRewardVideoStart != null)
                    OnGetFreeRewardVideoStart();
                break;
            case _ACTION_VOID_CALLBACK_REWARD_VIDEO_CLOSE:
                if (OnGetFreeRewardVideoClose != null)
                    OnGetFreeRewardVideoClose();
                break;
            case _ACTION_VOID_CALLBACK_OFFERWALL:
            case _ACTION_VOID_CALLBACK_OFFERWALL_STARTUP:
                int credits;
                // A non-numeric param leaves credits at 0. A startup check with 0 credits raises
                // nothing, while the offerwall answer fires even with 0.
                int.TryParse(param, out credits);
                if ((credits > 0 || action == _ACTION_VOID_CALLBACK_OFFERWALL) && OnOfferwallCallback != null)
                    OnOfferwallCallback(credits);
                break;
            case _ACTION_VOID_CALLBACK_SHOW_GDPR_DIALOG:
                if (OnShowGDPRDialog != null)
                    OnShowGDPRDialog();
                break;
            case ACTION_VOID_CALLBACK_SHARE_RESULT:
                if (OnShareResultCallback != null)
                    OnShareResultCallback(yes);
                break;
            case _ACTION_VOID_CALLBACK_REQUEST_PERMISSION:
                if (OnRequestCameraPermissionCallback != null)
                    OnRequestCameraPermissionCallback(yes);
                break;
            case ACTION_VOID_CHARTBOOST:
                if (OnChartboostParentControlCallback != null)
                    OnChartboostParentControlCallback(yes);
                break;
            case _ACTION_VOID_CALLBACK_HUAWEI_GIFT_CODE:
                if (yes && OnHuaWeiGiftCodeSuccessed != null)
                    OnHuaWeiGiftCodeSuccessed(param);
                break;
        }
        // After the switch, every answer, handled above or not, also resolves the oldest callback
        // queued for its code. Answers match requests by order only, so two purchases asked in
        // turn get their answers in that same order.
        Queue<OnActionCallbackDelegate> waiting;
        if (s_actionCallbacks.TryGetValue(action, out waiting) && waiting.Count > 0)
        {
            OnActionCallbackDelegate callback = waiting.Dequeue();
            // Ask queues null when no callback is given. The null is still dequeued here so later
            // answers stay matched with their own requests.
            if (callback != null)
                callback(action, result);
        }
    }

    static void MarkPurchased(string iapId)
    {
        SetInAppPurchased(iapId, true);
        if (s_removeAdsByPurchaseAnything) SetAdsRemoved(true);
    }

    /// <summary>
    /// Takes alternating string keys and values; a non-string key throws on the cast. A later
    /// duplicate key overwrites an earlier one. For example, Json("x", 1, "y", true) gives
    /// {"x":1,"y":true}, and a null value becomes JSON null.
    /// </summary>
    static string Json(params object[] keyValues)
    {
        Dictionary<string, object> d = new Dictionary<string, object>();
        for (int i = 0; i + 1 < keyValues.Length; i += 2) d[(string)keyValues[i]] = keyValues[i + 1];
        return JsonSerializer.Serialize(d);
    }

    public static void CallAction_Void(int action, string param)
    {
        EnsureInstance();
        // Ensures the carrier object exists, so the answer to this call will be drained, and
        // passes "" for a null param.
        NativeBridge.CallAction(action, param ?? "");
    }

    public static void CallAction_Void_Callback(int action, string param, OnActionCallbackDelegate callback)
    {
        // The callback is queued before the request goes out, so an answer given at once still
        // finds it waiting.
        WaitForAnswer(action, callback);
        CallAction_Void(action, param);
    }

    static void WaitForAnswer(int action, OnActionCallbackDelegate callback)
    {
        Queue<OnActionCallbackDelegate> waiting;
        if (!s_actionCallbacks.TryGetValue(action, out waiting))
        {
            waiting = new Queue<OnActionCallbackDelegate>();
            s_actionCallbacks[action] = waiting;
        }
        waiting.Enqueue(callback);
    }

    public static string CallAction_Retstr(int action, string param)
    {
        // Returns the shell's answer directly, with null turned into "". Unlike the void calls, it
        // does not create the carrier object.
        return NativeBridge.CallAction_Retstr(action, param ?? "") ?? "";
    }

    static void Send(int action, string param = "")
    {
        CallAction_Void(action, param);
    }

    static void Ask(int action, string param = "", OnActionCallbackDelegate callback = null)
    {
        CallAction_Void_Callback(action, param, callback);
    }

    static string Ret(int action, string param = "")
    {
        return CallAction_Retstr(action, param);
    }

    /// <summary>
    /// Compares with "Y" exactly, so "y" or "yes" read as false.
    /// </summary>
    static bool RetYes(int action, string param = "")
    {
        return Ret(action, param) == ACTION_RESULT_YES;
    }

    public static void SetTorvilorNativeAndroidVersion(int ruleVersion)
    {
        s_androidRuleVersion = ruleVersion;
    }

    public static bool IsUseNewAndroidAdRule()
    {
        int version;
        // True only for a positive native version that reaches the configured rule version. With
        // the rule set to 3, an answer of "5" gives true, while "0" or "abc" give false.
        return int.TryParse(Ret(_ACTION_RETSTR_TORVILOR_ANDROID_NATIVE_VERSION), out version) && version > 0 && version >= s_androidRuleVersion;
    }

    public static void CheckIapPurchaseFinish()
    {
        Ask(_ACTION_VOID_CHECK_IAP_PURCHASE_FINISH);
    }

    public static string GetThisAppVerName()
    {
        return Ret(ACTION_RETSTR_GET_THISAPP_VERSION_NAME);
    }

    public static void OpenURL(string url)
    {
        Send(ACTION_VOID_OPENURL, url);
    }

    public static void SendEMail(string address, string subject, string body)
    {
        Send(ACTION_VOID_SENDMAIL, Json("to", address, "subject", subject, "body", body));
    }

    public static void FacebookUploadPhoto(string filePath, string message)
    {
        Ask(ACTION_VOID_UPLOAD_PHOTO_FACEBOOK, Json("path", filePath, "text", message));
    }

    public static void SharePhoto(string filePath, string message)
    {
        Ask(_ACTION_VOID_SHARE_PHOTO, Json("path", filePath, "text", message));
    }

    public static void RichSharePhoto(string filePath, string title, string message, string url)
    {
        Ask(_ACTION_VOID_RICH_SHARE_PHOTO, Json("path", filePath, "title", title, "text", message, "url", url));
    }

    public static void InvokeMoreGameEvent(int action, string param)
    {
        // Only the five more-game codes are accepted. Any other code throws before anything is
        // sent or queued.
        if (action != _ACTION_VOID_MOREGAME_SHOW_BUTTON && action != _ACTION_VOID_MOREGAME_HIDE_BUTTON && action != _ACTION_VOID_CALLBACK_MOREGAME_DATA_READY
            && action != _ACTION_VOID_MOREGAME_BUTTON_SHOW && action != _ACTION_VOID_MOREGAME_BUTTON_CLICK)
            throw new ArgumentException("not a more-game action: " + action);
        Ask(action, param);
    }

    // The app shell sends the answer back to every listener.
    public static void Broadcast(int action, string result, string param)
    {
        // Packs the answer in the same "action|result|param" layout that ParseAnswer reads, so the
        // param may contain '|'.
        Ask(_ACTION_VOID_BROADCAST, action + "|" + result + "|" + param);
    }

    public static bool CheckSubscriptionActive(string iapId)
    {
        // Needs an exact match among the comma-separated ids. For "a,b", id "b" is active but "B"
        // or "a,b" are not. Handlers are told the result before it is returned.
        bool active = Array.IndexOf(Ret(_ACTION_RETSTR_GP_OWNED_ENTITLEMENT, iapId).Split(','), iapId) >= 0;
        if (OnSubscription != null)
            OnSubscription(active);
        return active;
    }

    public static void InAppPurchase(string iapId, OnActionCallbackDelegate callback)
    {
        if (string.IsNullOrEmpty(iapId)) throw new ArgumentException("iapId is empty");
        if (s_iapDisabled)
        {
            // While purchases are disabled, a synthetic "N" answer is queued locally. On the next
            // frame Dispatch raises OnIapFail with the id and passes "N" to this callback, without
            // contacting the shell.
            WaitForAnswer(_ACTION_VOID_CALLBACK_INAPP_PURCHASE, callback);
            EnsureInstance();
            Native_Callback(_ACTION_VOID_CALLBACK_INAPP_PURCHASE + "|N|" + iapId);
            return;
        }
        Ask(_ACTION_VOID_CALLBACK_INAPP_PURCHASE, iapId, callback);
    }

    public static void InAppRestore(OnActionCallbackDelegate callback)
    {
        Ask(_ACTION_VOID_CALLBACK_INAPP_RESTORE, "", callback);
    }

    static bool Pref(string key)
    {
        // A missing key reads as 0, that is false.
        return PlayerPrefs.GetInt(key, 0) == 1;
    }

    static void SetPref(string key, bool on)
    {
        PlayerPrefs.SetInt(key, on ? 1 : 0);
        // Save runs on every set, so purchases and flags are written to storage at once.
        PlayerPrefs.Save();
    }

    public static void SetInAppPurchased(string iapId, bool purchased)
    {
        SetPref("WJUtils.iap." + iapId, purchased);
    }

    public static bool IsInAppPurchased(string iapId)
    {
        return Pref("WJUtils.iap." + iapId);
    }

    public static void SetIapDisabled(bool disabled)
    {
        s_iapDisabled = disabled;
    }

    public static bool IsIapDisabled()
    {
        return s_iapDisabled;
    }

    public static string GetProductPriceByIapId(string iapId)
    {
        string price;
        // A null id, or one GetProductInfoList has not returned yet, gives "".
        return iapId != null && sProductInfoListCache.TryGetValue(iapId, out price) ? price : "";
    }

    // The store answers "id=price;...".
    public static Dictionary<string, string> GetProductInfoList(string iapIds)
    {
        // Each "id=price" pair updates the cache. The split is at the first '=', so "a=b=c" stores
        // "b=c" under "a", while "=5" or a pair with no '=' is skipped. The shared cache itself is
        // returned, not a copy.
        foreach (string pair in Ret(_ACTION_RETSTR_PRODUCT_INFO, iapIds).Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            int eq = pair.IndexOf('=');
            if (eq > 0) sProductInfoListCache[pair.Substring(0, eq)] = pair.Substring(eq + 1);
        }
        return sProductInfoListCache;
    }

    public static void ShowMessageBox(string title, string message, OnActionCallbackDelegate callback)
    {
        Ask(ACTION_VOID_CALLBACK_DIALOG_OK, Json("title", title, "msg", message), callback);
    }

    public static void ShowMessageBoxYesNo(string title, string message, string yes, string no, OnActionCallbackDelegate callback)
    {
        Ask(ACTION_VOID_CALLBACK_DIALOG_YESNO, Json("title", title, "msg", message, "yes", yes, "no", no), callback);
    }

    public static void ShowAwardDialog(string title, string message, OnActionCallbackDelegate callback)
    {
        Ask(ACTION_VOID_AWARD_SHOW_DIALOG, Json("title", title, "msg", message), callback);
    }

    public static void ShowForParentDialog(OnActionCallbackDelegate callback)
    {
        Ask(_ACTION_VOID_CALLBACK_FOR_PARENT_DIALOG, "", callback);
    }

    public static void ShowAds(char adSize, int posX, int posY)
    {
        // The request is recorded even when ads are removed, so the banner appears if the
        // ads-removed flag is later cleared and the game asks again.
        s_adsVisible = true;
        if (IsAdsRemoved()) return;
        Ask(_ACTION_VOID_START_BANNER, Json("size", adSize.ToString(), "x", posX, "y", posY));
    }

    public static void HideAds()
    {
        // The hide request goes to the shell whatever the current state. It clears only the
        // requested flag; the real-visibility flag waits for the shell's stop answer.
        s_adsVisible = false;
        Ask(_ACTION_VOID_HIDE_BANNER);
    }

    public static void RemoveAds()
    {
        // The ads-removed flag is stored first, so the following hide and every later ShowAds see
        // ads as removed.
        SetAdsRemoved(true);
        HideAds();
    }

    public static bool IsAdsVisible()
    {
        return s_adsVisible && !IsAdsRemoved();
    }

    public static bool IsAdsReallyVisible()
    {
        return s_adsReallyVisible;
    }

    public static bool IsAdsRemoved()
    {
        return Pref("WJUtils.adsRemoved");
    }

    public static void SetAdsRemoved(bool removed)
    {
        SetPref("WJUtils.adsRemoved", removed);
    }

    public static Vector2 GetAdsRealSize()
    {
        return s_adsRealSize;
    }

    public static void PrepareAdsFullScreen()
    {
        if (!IsAdsRemoved()) Send(_ACTION_VOID_PREPARE_INTERSTITIAL);
    }

    public static bool ShowAdsFullScreen()
    {
        // Returns false without contacting the shell when ads are removed. True means only that
        // the request was sent.
        if (IsAdsRemoved()) return false;
        Ask(_ACTION_VOID_SHOW_INTERSTITIAL);
        return true;
    }

    public static bool IsInterstitialReady()
    {
        return !IsAdsRemoved() && RetYes(ACTION_RETSTR_INTERSTITIAL_READY);
    }

    public static void SetUseReplacementInterstitial(bool use)
    {
        Send(_ACTION_VOID_TORVILOR_CROSS_INTERSTITIAL, use ? "Y" : "N");
    }

    public static void ShowChartboost(string location)
    {
        if (!IsAdsRemoved()) Send(ACTION_VOID_CHARTBOOST, location);
    }

    public static void ShowChartboostOnPlayButton()
    {
        ShowChartboost("play");
    }

    public static void ChartboostParentControlPass(bool passed)
    {
        // Sends "pass" or "fail". Dispatch reports the shell's answer on the same code through
        // OnChartboostParentControlCallback.
        Ask(ACTION_VOID_CHARTBOOST, passed ? "pass" : "fail");
    }

    public static void ShowFeedList(int x, int y, int width, int height)
    {
        Ask(_ACTION_VOID_SHOW_FEEDLIST, Json("x", x, "y", y, "w", width, "h", height));
    }

    public static void HideFeedList()
    {
        Ask(_ACTION_VOID_HIDE_FEEDLIST);
    }

    public static void ShowMoreGame()
    {
        // Sends the data last stored by UpdateMoreGameData or by a yes data-ready answer, which
        // may be empty.
        Ask(_ACTION_VOID_CALLBACK_MOREGAME_SHOW, s_moreGameData);
    }

    public static void HideMoreGame()
    {
        Ask(_ACTION_VOID_CALLBACK_MOREGAME_HIDE);
    }

    public static void InitPromote(string jsonData)
    {
        Send(_ACTION_VOID_INIT_PROMOTE, jsonData);
    }

    public static void ShowPromoteInter()
    {
        Ask(_ACTION_VOID_TORVILOR_CROSS_INTERSTITIAL, "show");
    }

    public static void ShowMoreGameButton(int posX, int posY, char textColor)
    {
        Ask(_ACTION_VOID_MOREGAME_SHOW_BUTTON, Json("x", posX, "y", posY, "text", textColor.ToString()));
    }

    public static void HideMoreGameButton()
    {
        Send(_ACTION_VOID_MOREGAME_HIDE_BUTTON);
    }

    public static void UpdateMoreGameData(string data)
    {
        s_moreGameData = data ?? "";
    }

    public static void ShowMoreGameDialog(string data, string lanJsonData)
    {
        Ask(_ACTION_VOID_CALLBACK_MOREGAME_DIALOG, Json("data", data, "lan", lanJsonData));
    }

    public static bool IsMoreGameEnabled()
    {
        return s_moreGameData.Length > 0;
    }

    public static void RequestMoreGameData()
    {
        Ask(_ACTION_VOID_CALLBACK_MOREGAME_DATA_READY);
    }

    public static void SetMoreGameDialogClickCallbackEnabled(bool enabled)
    {
        s_moreGameDialogClickEnabled = enabled;
    }

    public static void MoreGameDialogClickContinue()
    {
        Send(_ACTION_VOID_MOREGAME_DIALOG_CONTINUE);
    }

    public static void ReportMoreGameShow(string data)
    {
        Send(_ACTION_VOID_MOREGAME_REPORT, Json("event", "show", "data", data));
    }

    public static void ReportMoreGameClick(string data)
    {
        Send(_ACTION_VOID_MOREGAME_REPORT, Json("event", "click", "data", data));
    }

    public static void CheckRatingOnStartup(string title, string tip, string data, bool isKorea)
    {
        // Prompts on every call until RateDoRating stores the rated flag.
        if (!Pref("WJUtils.rated")) PromptForRating(title, tip, data, isKorea);
    }

    public static void PromptForRating(string title, string tip, string data, bool isKorea)
    {
        Ask(_ACTION_VOID_CALLBACK_RATE_DIALOG, Json("title", title, "msg", tip, "data", data, "korea", isKorea));
    }

    public static void FirstTimeRating(string title, string tip, string data)
    {
        CheckRatingOnStartup(title, tip, data, false);
    }

    public static void SetRateClickCallbackEnabled(bool enabled)
    {
        s_rateClickEnabled = enabled;
    }

    public static void RateDoRating(string data)
    {
        SetPref("WJUtils.rated", true);
        Send(_ACTION_VOID_RATE_OPEN_STORE, data);
    }

    public static void ShowARCamera(int type, string jsonData, bool isPicLeft = false, bool isSingle = false, bool isNewStyle = false, bool hasGuid = false,
        OnActionCallbackDelegate callback = null, bool isAllChinese = false, string picUrl = null)
    {
        // The guide flag is sent under the key "guide". A null picUrl becomes JSON null.
        Ask(_ACTION_VOID_CALLBACK_AR_CAMERA, Json("type", type, "data", jsonData, "picLeft", isPicLeft, "single", isSingle, "newStyle", isNewStyle,
            "guide", hasGuid, "allChinese", isAllChinese, "picUrl", picUrl), callback);
    }

    public static string GetDeviceType()
    {
        return Ret(ACTION_RETSTR_GET_DEVICE_TYPE);
    }

    public static bool IsIPhone()
    {
        // A case-insensitive prefix test on a fresh device-type answer from the shell.
        return GetDeviceType().StartsWith("iPhone", StringComparison.OrdinalIgnoreCase);
    }

    public static bool IsIPad()
    {
        return GetDeviceType().StartsWith("iPad", StringComparison.OrdinalIgnoreCase);
    }

    static string DeviceModel()
    {
        return Ret(ACTION_RETSTR_GET_DEVICE_MODEL);
    }

    public static bool IsIPhone5()
    {
        // A prefix test on the model string. Each model query is a separate call to the shell.
        return DeviceModel().StartsWith("iPhone5,");
    }

    public static bool IsIosLowPerformanceDevice()
    {
        // Checks the three models of the Mini1 test first, then three more exact model strings.
        // This can query the shell twice per call.
        if (IsIosLowPerformanceDeviceIPad2Mini1()) return true;
        string model = DeviceModel();
        return model == "iPhone3,1" || model == "iPhone4,1" || model == "iPod5,1";
    }

    public static bool IsIosLowPerformanceDeviceIPad2()
    {
        // Matches the iPad2 model prefix but excludes the three models the Mini1 test accepts.
        return DeviceModel().StartsWith("iPad2,") && !IsIosLowPerformanceDeviceIPad2Mini1();
    }

    public static bool IsIosLowPerformanceDeviceIPad2Mini1()
    {
        string model = DeviceModel();
        return model == "iPad2,5" || model == "iPad2,6" || model == "iPad2,7";
    }

    static float ParseFloat(string text, float fallback)
    {
        float f;
        // Parses with NumberStyles.Float, and any string that does not parse gives the fallback.
        // "2" gives 2, "" gives the fallback.
        return float.TryParse(text, NumberStyles.Float, Invariant, out f) ? f : fallback;
    }

    public static float getIOSDisplayScaleTimes()
    {
        return ParseFloat(Ret(_ACTION_RETSTR_DISPLAY_SCALE), 1f);
    }

    public static bool IsIosRetina()
    {
        // An unparsable answer falls back to a scale of 1, so it counts as not retina.
        return getIOSDisplayScaleTimes() >= 2f;
    }

    // 14.2 for "14.2.1".
    public static float GetDeviceOSVersion()
    {
        string[] v = Ret(_ACTION_RETSTR_OS_VERSION).Split('.');
        // Keeps at most the first two parts. "15" gives 15, and an unparsable answer gives 0.
        return ParseFloat(v.Length > 1 ? v[0] + "." + v[1] : v[0], 0f);
    }

    public static string GetPlatformStoreName()
    {
        return Ret(_ACTION_RETSTR_PLATFORM_STORE);
    }

    public static string GetChannelName()
    {
        return Ret(_ACTION_RETSTR_CHANNEL);
    }

    public static string GetCompassBIStyleDeviceType()
    {
        // Checks iPad before iPhone. Other devices get their raw type in lower case.
        return IsIPad() ? "pad" : IsIPhone() ? "phone" : GetDeviceType().ToLowerInvariant();
    }

    public static string GetDeviceOSFullname()
    {
        return Ret(_ACTION_RETSTR_OS_FULLNAME);
    }

    public static string GetDeviceUID()
    {
        return Ret(ACTION_RETSTR_GET_IDFV_ORIGINAL);
    }

    public static bool HasIDFA()
    {
        return Ret(ACTION_RETSTR_GET_IDFA_ORIGINAL).Trim('0', '-').Length > 0;
    }

    public static void RegisterNotification()
    {
        Send(_ACTION_VOID_NOTIFICATION_REGISTER);
    }

    public static void ClearAllLocalNotifications()
    {
        Send(_ACTION_VOID_NOTIFICATION_CLEAR);
    }

    static void AddNotification(string title, string msg, float delay, bool repeat, string sound)
    {
        Send(_ACTION_VOID_NOTIFICATION_ADD, Json("title", title, "msg", msg, "delay", delay, "repeat", repeat, "sound", sound));
    }

    public static void AddCommonLocalNotifications(string title, string msg, string sound)
    {
        // Schedules three non-repeating reminders at 1, 3 and 7 days, which is 86400, 259200 and
        // 604800 seconds.
        foreach (int days in new[] { 1, 3, 7 }) AddNotification(title, msg, days * 86400f, false, sound);
    }

    public static void AddLocalNotification(string msg, float delayTime, bool toRepeat = false, string sound = null)
    {
        // A negative delay throws before anything is sent. A delay of zero is allowed.
        if (delayTime < 0f) throw new ArgumentOutOfRangeException("delayTime", "a notification cannot be scheduled in the past");
        AddNotification("", msg, delayTime, toRepeat, sound);
    }

    public static void GameCenterLogin(OnActionCallbackDelegate callback)
    {
        Ask(_ACTION_VOID_CALLBACK_GAMECENTER_LOGIN, "", callback);
    }

    public static void GameCenterShowLeaderBoard(string leaderboardId)
    {
        Send(_ACTION_VOID_GAMECENTER_SHOW_LEADERBOARD, leaderboardId);
    }

    public static void GameCenterShowAchievement()
    {
        Send(_ACTION_VOID_GAMECENTER_SHOW_ACHIEVEMENT);
    }

    public static void GameCenterSubmitScore(string leaderboardId, int score)
    {
        Send(_ACTION_VOID_GAMECENTER_SUBMIT_SCORE, Json("id", leaderboardId, "score", score));
    }

    public static void GameCenterSubmitAchievement(string achievementId, float percent)
    {
        Send(_ACTION_VOID_GAMECENTER_SUBMIT_ACHIEVEMENT, Json("id", achievementId, "percent", percent));
    }

    /// <summary>
    /// Unlocks live only in memory. They last until ClearGetFreeUnlocked or Reset and are not
    /// stored in PlayerPrefs.
    /// </summary>
    static readonly Dictionary<string, bool> s_getFreeUnlocked = new Dictionary<string, bool>();
    static string s_lastRewardVideoLockKey = "";

    public static bool IsGetFreeUnlocked(string lockKey)
    {
        return lockKey != null && s_getFreeUnlocked.ContainsKey(lockKey);
    }

    public static void SetGetFreeUnlocked(string lockKey)
    {
        // A null or empty key is ignored, so it can never count as unlocked.
        if (!string.IsNullOrEmpty(lockKey)) s_getFreeUnlocked[lockKey] = true;
    }

    public static void ClearGetFreeUnlocked()
    {
        s_getFreeUnlocked.Clear();
    }

    public static bool IsGetFreeRewardVideoReady()
    {
        return RetYes(_ACTION_RETSTR_REWARD_VIDEO_READY);
    }

    public static void PlayGetFreeRewardVideo(string lockKey)
    {
        // Remembers the key so GetLastRewardVideoLockKey can return it. Dispatch unlocks the key
        // the shell echoes in its answer.
        s_lastRewardVideoLockKey = lockKey ?? "";
        Ask(_ACTION_VOID_CALLBACK_REWARD_VIDEO_PLAY, s_lastRewardVideoLockKey);
    }

    public static string GetLastRewardVideoLockKey()
    {
        return s_lastRewardVideoLockKey;
    }

    public static bool IsNetworkAvailable()
    {
        // Each call queries the shell for the network type again. IsWifiNetworkAvailable needs the
        // exact answer "wifi".
        return Ret(_ACTION_RETSTR_NETWORK_TYPE) != "none";
    }

    public static bool IsWifiNetworkAvailable()
    {
        return Ret(_ACTION_RETSTR_NETWORK_TYPE) == "wifi";
    }

    public static void UmengEvent(string eventId, string value)
    {
        Send(ACTION_VOID_UMENG, Json("event", eventId, "value", value));
    }

    public static void OpenHuaWeiGiftCode(string code)
    {
        Ask(_ACTION_VOID_CALLBACK_HUAWEI_GIFT_CODE, code);
    }

    public static void ShowHuaweiSignInButton()
    {
        Ask(_ACTION_VOID_CALLBACK_HUAWEI_SIGNIN_SHOW);
    }

    public static void HideHuaweiSignInButton()
    {
        Send(_ACTION_VOID_HUAWEI_SIGNIN_HIDE);
    }

    public static int GetOnOfferwallCallbackInvokeListCount()
    {
        // Counts the handlers currently subscribed, or 0 when there are none.
        return OnOfferwallCallback == null ? 0 : OnOfferwallCallback.GetInvocationList().Length;
    }

    public static bool IsOfferwallReady()
    {
        return RetYes(_ACTION_RETSTR_OFFERWALL_READY);
    }

    public static void ShowOfferwall()
    {
        Ask(_ACTION_VOID_CALLBACK_OFFERWALL);
    }

    public static void CheckOfferwallRewardOnStartup()
    {
        Ask(_ACTION_VOID_CALLBACK_OFFERWALL_STARTUP);
    }

    public static void setGDPRAdsConsent(bool consent)
    {
        // Consent is sent as "Y" or "N". GetGDPRAdsConsent reads the stored value back through a
        // separate code.
        Send(_ACTION_VOID_GDPR_AD_STATUS, consent ? "Y" : "N");
    }

    public static bool GetGDPRAdsConsent()
    {
        return RetYes(_ACTION_RETSTR_GDPR_CONSENT);
    }

    public static void PlayUIImpactFeedback(int style)
    {
        Send(_ACTION_VOID_UI_IMPACT_FEEDBACK, style.ToString());
    }

    public static bool CheckPermission(string permission)
    {
        return RetYes(_ACTION_RETSTR_HAS_PERMISSION, permission);
    }

    public static void RequestCameraPermission()
    {
        // Dispatch raises OnRequestCameraPermissionCallback for
        // _ACTION_VOID_CALLBACK_REQUEST_PERMISSION, a different code from this request's. The null
        // callback queued here waits for an answer on this request's own code.
        Ask(_ACTION_VOID_REQUEST_PERMISSION, "camera");
    }

    public static string GetLocaleCountryCode()
    {
        return Ret(_ACTION_RETSTR_LOCALE_COUNTRY_CODE);
    }

    public static void setMaxUserID(string userId)
    {
        Send(_ACTION_VOID_SET_MAX_USERID, userId);
    }

    public static string GetAppBundleID()
    {
        return Ret(_ACTION_RETSTR_BUNDLE_ID);
    }

    public static bool IsAuditPackage()
    {
        return RetYes(_ACTION_RETSTR_AUDIT_PACKAGE);
    }

    public static bool IsInReviewStatus()
    {
        return RetYes(_ACTION_RETSTR_REVIEW_STATUS);
    }
}
