// Stand-in for the phone's native app shell and SDKs behind WJUtils (dialogs, ads, store, share, album, notifications, Game Center, Huawei, device facts): none is here, so it answers from this machine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using static WJUtils;

// Ads never ready; every purchase and restore unpaid; sign-ins refused; dialogs answer no; answers come a frame later.
public static class NativeBridge
{
    static readonly List<string> s_notifications = new List<string>();

    static readonly List<KeyValuePair<int, string>> s_answers = new List<KeyValuePair<int, string>>();
    static string s_gdprConsent = "";
    static Pump s_pump;

    sealed class Pump : MonoBehaviour
    {
        void Update()
        {
            string[] due = s_answers.Where(a => a.Key != Time.frameCount).Select(a => a.Value).ToArray();
            s_answers.RemoveAll(a => a.Key != Time.frameCount);
            foreach (string message in due) WJUtils.Native_Callback(message);
        }
    }

    // Test-facing: forgets answers, notifications and consent.
    internal static void Reset()
    {
        s_answers.Clear();
        s_notifications.Clear();
        s_gdprConsent = "";
    }

    public static string OutputFolder => Folder("");

    static string Folder(string sub) => Directory.CreateDirectory(Path.Combine(Application.persistentDataPath, "NativeShell", sub)).FullName;

    static void Answer(int action, string result, string param = "")
    {
        if (s_pump == null) s_pump = new GameObject("[NativeBridge]").AddComponent<Pump>();
        s_answers.Add(new KeyValuePair<int, string>(Time.frameCount, action + "|" + result + "|" + param));
    }

    static void Print(string text) => Debug.Log("[Native] " + text);

    static string Field(string json, string key)
    {
        try
        {
            using JsonDocument doc = JsonDocument.Parse(json);
            return !doc.RootElement.TryGetProperty(key, out JsonElement e) || e.ValueKind == JsonValueKind.Null ? "" : e.ValueKind == JsonValueKind.String ? e.GetString() : e.GetRawText();
        }
        catch (JsonException) { return ""; }
    }

    static string CopyInto(string subFolder, string file)
    {
        if (!File.Exists(file)) return null;
        string dest = Path.Combine(Folder(subFolder), Path.GetFileName(file));
        File.Copy(file, dest, true);
        return dest;
    }

    static void Share(string kind, string json)
    {
        string path = Field(json, "path"), copy = CopyInto("Share", path);
        if (copy == null && path.Length > 0)
        {
            Answer(ACTION_VOID_CALLBACK_SHARE_RESULT, "N", path);
            return;
        }
        string note = Path.Combine(Folder("Share"), (copy != null ? Path.GetFileNameWithoutExtension(copy) : WJUtils.CreateFileName(null)) + "." + kind + ".txt");
        File.WriteAllText(note, string.Join("\n", new[] { Field(json, "title"), Field(json, "text"), Field(json, "url") }.Where(s => s.Length > 0)));
        Print(kind + " saved to " + (copy ?? note));
        Answer(ACTION_VOID_CALLBACK_SHARE_RESULT, "Y", copy ?? note);
    }

    static void Dialog(int action, string json, string negative, string answer = ACTION_RESULT_NO)
    {
        Print("dialog '" + Field(json, "title") + "': " + Field(json, "msg") + " -> " + negative);
        Answer(action, answer);
    }

    public static void CallAction(int action, string param)
    {
        switch (action)
        {
            case ACTION_VOID_CALLBACK_DIALOG_YESNO: Dialog(action, param, Field(param, "no") is string no && no.Length > 0 ? no : "No"); break;
            case ACTION_VOID_CALLBACK_DIALOG_OK: Dialog(action, param, "OK", ACTION_RESULT_OK); break;
            case ACTION_VOID_AWARD_SHOW_DIALOG: Dialog(action, param, "Close"); break;
            case _ACTION_VOID_CALLBACK_FOR_PARENT_DIALOG: Dialog(action, "{\"title\":\"For parents\"}", "Cancel"); break;
            case _ACTION_VOID_CALLBACK_RATE_DIALOG: Dialog(action, param, "Not now"); break;
            case _ACTION_VOID_CALLBACK_MOREGAME_DIALOG: Dialog(action, "{\"title\":\"More games\"}", "Close"); break;
            case ACTION_VOID_UPLOAD_PHOTO_FACEBOOK: Share("facebook", param); break;
            case _ACTION_VOID_SHARE_PHOTO: Share("share", param); break;
            case _ACTION_VOID_RICH_SHARE_PHOTO: Share("richshare", param); break;
            case ACTION_IOS_SAVEPHOTO_TO_ALBUM:
                string saved = CopyInto("Album", param);
                Print(saved != null ? "saved to album: " + saved : "album save failed: no file " + param);
                Answer(action, saved != null ? "Y" : "N", saved ?? param);
                break;
            case _ACTION_VOID_CALLBACK_INAPP_PURCHASE:
                Print("purchase " + param + ": not paid");
                Answer(action, "N", param);
                break;
            case _ACTION_VOID_CALLBACK_INAPP_RESTORE: Answer(action, "N"); break;
            case _ACTION_VOID_CHECK_IAP_PURCHASE_FINISH: break;
            case _ACTION_VOID_SHOW_INTERSTITIAL:
            case _ACTION_VOID_TORVILOR_CROSS_INTERSTITIAL:
                if (param == "Y" || param == "N") break;
                Print("interstitial not ready");
                Answer(_ACTION_VOID_CALLBACK_INTERSTITIAL_FAIL, "N", "none");
                break;
            case _ACTION_VOID_START_BANNER: Answer(_ACTION_VOID_CALLBACK_BANNER_STOP, "N", "none"); break;
            case _ACTION_VOID_HIDE_BANNER: Answer(_ACTION_VOID_CALLBACK_BANNER_STOP, "Y"); break;
            case _ACTION_VOID_SHOW_FEEDLIST:
            case _ACTION_VOID_HIDE_FEEDLIST: Answer(_ACTION_VOID_CALLBACK_FEEDLIST_HIDE, "N"); break;
            case _ACTION_VOID_CALLBACK_MOREGAME_SHOW:
            case _ACTION_VOID_CALLBACK_MOREGAME_HIDE: Answer(_ACTION_VOID_CALLBACK_MOREGAME_HIDE, "N"); break;
            case _ACTION_VOID_CALLBACK_MOREGAME_DATA_READY:
            case _ACTION_VOID_MOREGAME_SHOW_BUTTON:
            case _ACTION_VOID_MOREGAME_BUTTON_SHOW:
            case _ACTION_VOID_MOREGAME_BUTTON_CLICK: Answer(action, "N"); break;
            case ACTION_VOID_CHARTBOOST:
                if (param == "pass" || param == "fail") Answer(action, param == "pass" ? "Y" : "N");
                else Print("chartboost '" + param + "': no ad");
                break;
            case _ACTION_VOID_CALLBACK_REWARD_VIDEO_PLAY: Print("reward video not ready"); Answer(action, "N", param); break;
            case _ACTION_VOID_CALLBACK_OFFERWALL:
            case _ACTION_VOID_CALLBACK_OFFERWALL_STARTUP: Answer(action, "N", "0"); break;
            case _ACTION_VOID_CALLBACK_AR_CAMERA:
                Print(WebCamTexture.devices.Length == 0 ? "AR camera: no camera" : "AR camera: closed");
                Answer(action, "N");
                break;
            case _ACTION_VOID_CALLBACK_GAMECENTER_LOGIN:
            case _ACTION_VOID_CALLBACK_HUAWEI_SIGNIN_SHOW:
            case _ACTION_VOID_CALLBACK_HUAWEI_GIFT_CODE: Print("sign-in refused: no account service"); Answer(action, "N"); break;
            case _ACTION_VOID_REQUEST_PERMISSION: Answer(_ACTION_VOID_CALLBACK_REQUEST_PERMISSION, HasPermission(param) ? "Y" : "N", param); break;
            case _ACTION_VOID_GDPR_AD_STATUS: s_gdprConsent = param; break;
            case ACTION_VOID_GAME_INIT_COMPLETE: if (s_gdprConsent.Length == 0) Answer(_ACTION_VOID_CALLBACK_SHOW_GDPR_DIALOG, "Y"); break;
            case _ACTION_VOID_BROADCAST:
                if (WJUtils.ParseAnswer(param, out int action2, out string result, out string param2)) Answer(action2, result, param2);
                break;
            case _ACTION_VOID_NOTIFICATION_ADD:
                string note = Field(param, "msg") + " in " + Field(param, "delay") + "s" + (Field(param, "repeat") == "true" ? " repeating" : "");
                s_notifications.Add(note);
                Print("notification scheduled: " + note);
                break;
            case _ACTION_VOID_NOTIFICATION_CLEAR: Print("notifications cleared: " + s_notifications.Count); s_notifications.Clear(); break;
            default: Print("action " + action + (param.Length > 0 ? ": " + param : "")); break;
        }
    }

    static bool HasPermission(string permission) => permission == "camera" ? WebCamTexture.devices.Length > 0 : permission == "storage";

    // From the culture, else LANG such as "en_GB.UTF-8".
    static string CountryCode()
    {
        string name = CultureInfo.CurrentCulture.Name, lang = Environment.GetEnvironmentVariable("LC_ALL") ?? Environment.GetEnvironmentVariable("LANG") ?? "";
        if (name.Contains("-")) return new RegionInfo(name).TwoLetterISORegionName;
        int us = lang.IndexOf('_');
        return us > 0 && lang.Length >= us + 3 ? lang.Substring(us + 1, 2).ToUpperInvariant() : "";
    }

    public static string CallAction_Retstr(int action, string param)
    {
        switch (action)
        {
            case ACTION_RETSTR_GET_THISAPP_VERSION_NAME: return Application.version;
            case _ACTION_RETSTR_BUNDLE_ID: return Application.identifier;
            case ACTION_RETSTR_GET_DEVICE_TYPE: return SystemInfo.deviceType == DeviceType.Handheld ? "phone" : SystemInfo.deviceType.ToString().ToLowerInvariant();
            case ACTION_RETSTR_GET_DEVICE_MODEL: return SystemInfo.deviceModel;
            case ACTION_RETSTR_GET_DEVICE_ORIENTATION:
                return Screen.width > Screen.height ? DEVICE_ORIENTATION_LandscapeLeft : Screen.width < Screen.height ? DEVICE_ORIENTATION_Portrait : DEVICE_ORIENTATION_UNKNOWN;
            case ACTION_RETSTR_TEMPORARY_PATH: return Path.Combine(Application.temporaryCachePath, "tmp");
            case ACTION_RETSTR_IOS_CACHE_PATH: return Path.Combine(Application.persistentDataPath, "Library", "Caches");
            case ACTION_RETSTR_GET_ALBUM_PATH: return Path.Combine(OutputFolder, "Album");
            case ACTION_RETSTR_GET_IDFV_ORIGINAL: return SystemInfo.deviceUniqueIdentifier;
            case _ACTION_RETSTR_LOCALE_COUNTRY_CODE: return CountryCode();
            case _ACTION_RETSTR_NETWORK_TYPE:
                NetworkReachability r = Application.internetReachability;
                return r == NetworkReachability.ReachableViaLocalAreaNetwork ? "wifi" : r == NetworkReachability.ReachableViaCarrierDataNetwork ? "mobile" : "none";
            case _ACTION_RETSTR_OS_FULLNAME: return SystemInfo.operatingSystem;
            case _ACTION_RETSTR_OS_VERSION: return Environment.OSVersion.Version.ToString();
            case _ACTION_RETSTR_DISPLAY_SCALE: return "1";
            case _ACTION_RETSTR_PLATFORM_STORE: case _ACTION_RETSTR_CHANNEL: return "none";
            case _ACTION_RETSTR_TORVILOR_ANDROID_NATIVE_VERSION: return "0";
            case _ACTION_RETSTR_GDPR_CONSENT: return s_gdprConsent;
            case _ACTION_RETSTR_HAS_PERMISSION: return HasPermission(param) ? "Y" : "N";
            case _ACTION_RETSTR_GP_OWNED_ENTITLEMENT: case ACTION_RETSTR_GET_IDFA_ORIGINAL: case _ACTION_RETSTR_PRODUCT_INFO: return "";
            case ACTION_RETSTR_INTERSTITIAL_READY: case ACTION_RETSTR_ADCOLONY_IS_READY: case _ACTION_RETSTR_REWARD_VIDEO_READY:
            case _ACTION_RETSTR_OFFERWALL_READY: case _ACTION_RETSTR_AUDIT_PACKAGE: case _ACTION_RETSTR_REVIEW_STATUS: return "N";
        }
        Print("unknown query " + action);
        return "";
    }
}
