// Stand-in for Unity's Debug, Application, Screen, SystemInfo, PlayerPrefs, LayerMask and small plain types (Unity is not here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace UnityEngine
{
    public static class Debug
    {
        /// <summary>
        /// Messages go to standard output with a text prefix for the level and are flushed at once,
        /// unlike Unity, which sends them to its own console and log file.
        /// </summary>
        static void Write(string prefix, object message) { Console.Out.WriteLine(prefix + (message == null ? "Null" : message.ToString())); Console.Out.Flush(); }
        public static void Log(object message) => Write("", message);
        public static void LogWarning(object message) => Write("Warning: ", message);
        public static void LogError(object message) => Write("Error: ", message);
        public static void LogException(Exception exception) => Write("Exception: ", exception);
    }

    public enum NetworkReachability { NotReachable = 0, ReachableViaCarrierDataNetwork = 1, ReachableViaLocalAreaNetwork = 2 }
    public enum DeviceType { Handheld = 1, Desktop = 3 }

    public static class Application
    {
        /// <summary>
        /// The company and product names are fixed here, so every path and the identifier built
        /// from them use these values; Unity takes both from the project's player settings.
        /// </summary>
        const string Company = "DefaultCompany", Product = "Game";
        static string s_Persistent, s_Cache;
        static string Ensure(string path) { Directory.CreateDirectory(path); return path; }
        static string Base
        {
            get
            {
                string b = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.DoNotVerify);
                return Path.Combine(string.IsNullOrEmpty(b) ? Path.GetTempPath() : b, "unity3d", Company, Product);
            }
        }
        public static string persistentDataPath => s_Persistent ??= Ensure(Base);
        public static string temporaryCachePath => s_Cache ??= Ensure(Path.Combine(Path.GetTempPath(), "unity3d", Company, Product));
        public static string streamingAssetsPath => Path.Combine(AppContext.BaseDirectory, Product + "_Data", "StreamingAssets");
        /// <summary>
        /// Always "1.0" in this stub, whereas Unity returns the version set in the project's player
        /// settings.
        /// </summary>
        public static string version => "1.0";
        public static string identifier => "com." + Company + "." + Product;
        public static NetworkReachability internetReachability
        {
            get
            {
                try { return System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable; }
                catch { return NetworkReachability.NotReachable; }
            }
        }
    }

    public struct Resolution
    {
        public int width { get; set; }
        public int height { get; set; }
    }

    public static class Screen
    {
        // Host-facing setters beyond Unity's: the host picks the screen it pretends to have.
        public static int width { get; set; } = 1024;
        public static int height { get; set; } = 768;
        public static float dpi { get; set; } = 160;
        internal static void ResetState() { width = 1024; height = 768; dpi = 160; }
    }

    public static class SystemInfo
    {
        static string Read(string file) { try { return File.Exists(file) ? File.ReadAllText(file).Trim() : null; } catch { return null; } }
        public static string deviceModel => Read("/sys/devices/virtual/dmi/id/product_name") ?? "PC";
        public static string deviceUniqueIdentifier
        {
            get
            {
                string id = Read("/etc/machine-id") ?? Environment.MachineName;
                using (var md5 = System.Security.Cryptography.MD5.Create())
                    return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(id)).Select(b => b.ToString("x2")));
            }
        }
        /// <summary>
        /// Always Desktop in this stub, whereas Unity reports the kind of device the player is
        /// running on.
        /// </summary>
        public static DeviceType deviceType => DeviceType.Desktop;
        public static string operatingSystem => RuntimeInformation.OSDescription + (Environment.Is64BitOperatingSystem ? " 64bit" : "");
    }

    // Kept in a file under Application.persistentDataPath; every change is written at once.
    public static class PlayerPrefs
    {
        static Dictionary<string, int> s_Values;
        static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");
        // One "i<TAB>key<TAB>value" line per int, the key escaped.
        static Dictionary<string, int> Values
        {
            get
            {
                if (s_Values != null) return s_Values;
                s_Values = new Dictionary<string, int>();
                if (File.Exists(FilePath))
                    foreach (var line in File.ReadAllLines(FilePath))
                    {
                        var p = line.Split('\t');
                        if (p.Length == 3 && p[0] == "i" && int.TryParse(p[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out int v)) s_Values[Uri.UnescapeDataString(p[1])] = v;
                    }
                return s_Values;
            }
        }
        public static void SetInt(string key, int value) { Values[key] = value; Save(); }
        public static int GetInt(string key, int defaultValue = 0) => Values.TryGetValue(key, out var v) ? v : defaultValue;
        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save() =>
            File.WriteAllLines(FilePath, Values.Select(kv => "i\t" + Uri.EscapeDataString(kv.Key) + "\t" + kv.Value.ToString(CultureInfo.InvariantCulture)));
    }

    public struct LayerMask
    {
        /// <summary>
        /// A fixed table of names, so any other name gives -1; Unity looks names up in the layers
        /// defined in the project's settings.
        /// </summary>
        static readonly string[] s_Names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "", "Player" };
        public static int NameToLayer(string layerName) => string.IsNullOrEmpty(layerName) ? -1 : Array.IndexOf(s_Names, layerName);
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text ?? ""; }
        public string text { get; }
        public override string ToString() => text;
    }

    // Only named by delegate types here: nothing is downloaded.
    public class WWW { }
    public class Event { }

    public enum WebCamKind { WideAngle = 1, Telephoto = 2, ColorAndDepth = 3, UltraWideAngle = 4 }
    public struct WebCamDevice
    {
        internal string m_Name, m_DepthCameraName;
        internal bool m_IsFrontFacing, m_AutoFocus;
        internal WebCamKind m_Kind;
        internal Resolution[] m_Resolutions;
        public string name => m_Name;
        public bool isFrontFacing => m_IsFrontFacing;
        public WebCamKind kind => m_Kind;
        public string depthCameraName => m_DepthCameraName;
        public bool isAutoFocusPointSupported => m_AutoFocus;
        public Resolution[] availableResolutions => m_Resolutions;
    }
    // No cameras here.
    public class WebCamTexture : Texture
    {
        public static WebCamDevice[] devices => new WebCamDevice[0];
    }
}
