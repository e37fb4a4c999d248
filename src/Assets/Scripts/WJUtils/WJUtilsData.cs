using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using UnityEngine;

// Time, throttle, parsing, dictionaries, files, plists, screenshots and saving.
public partial class WJUtils
{
    public static RenderTexture s_lastCSRender;
    public static Texture2D s_lastCSTexture;
    public static string s_lastCSFromFileName;
    // Where AppendWatermarkTemplate puts the watermark, as fractions of the picture (x, y from the bottom left).
    public static Rect s_watermarkInfo = new Rect(0.7f, 0.02f, 0.28f, 0.12f);

    static readonly Dictionary<string, float> s_lastClickTimes = new Dictionary<string, float>();
    static readonly System.Random s_random = new System.Random();
    static int s_firstRun = -1;

    public static bool IsFirstRunAfterInstall()
    {
        if (s_firstRun < 0)
        {
            s_firstRun = PlayerPrefs.HasKey("WJUtils.installed") ? 0 : 1;
            PlayerPrefs.SetInt("WJUtils.installed", 1);
            PlayerPrefs.Save();
        }
        return s_firstRun == 1;
    }

    public static string GetSystemYMDHMS() { return DateTime.Now.ToString("yyyyMMddHHmmss", CultureInfo.InvariantCulture); }
    public static string GetSystemYMD() { return DateTime.Now.ToString("yyyyMMdd", CultureInfo.InvariantCulture); }

    // From min (included) to max (excluded), as Random.Range for ints.
    public static int RandomInt(int min, int max)
    {
        if (max <= min) return min;
        lock (s_random) return s_random.Next(min, max);
    }

    // True at most once per interval seconds for each key.
    public static bool CanClick(string key, float interval)
    {
        key = key ?? "";
        float now = Time.time, last;
        if (s_lastClickTimes.TryGetValue(key, out last) && now - last < interval && now >= last) return false;
        s_lastClickTimes[key] = now;
        return true;
    }

    static float[] ParseFloats(string text, int min, int max)
    {
        if (text == null) throw new FormatException("no text to parse");
        string[] parts = text.Trim().TrimStart('(', '[', '{').TrimEnd(')', ']', '}').Split(',');
        if (parts.Length < min || parts.Length > max)
            throw new FormatException("'" + text + "' needs " + (min == max ? min.ToString() : min + " to " + max) + " numbers");
        float[] values = new float[parts.Length];
        for (int i = 0; i < parts.Length; i++)
            if (!float.TryParse(parts[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out values[i]))
                throw new FormatException("'" + parts[i].Trim() + "' is not a number in '" + text + "'");
        return values;
    }

    // "x,y" or "x,y,z", brackets allowed; z is 0 when left out.
    public static Vector3 ParsePositionString(string text)
    {
        float[] v = ParseFloats(text, 2, 3);
        return new Vector3(v[0], v[1], v.Length > 2 ? v[2] : 0f);
    }

    public static Vector3 ParseVector3String(string text)
    {
        float[] v = ParseFloats(text, 3, 3);
        return new Vector3(v[0], v[1], v[2]);
    }

    public static Vector2 ParseVector2String(string text)
    {
        float[] v = ParseFloats(text, 2, 2);
        return new Vector2(v[0], v[1]);
    }

    public static string Md5(string text)
    {
        using (MD5 md5 = MD5.Create())
            return Convert.ToHexString(md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""))).ToLowerInvariant();
    }

    // Walks nested dictionaries (and lists, by index) along the keys; null when a key is missing.
    public static object ReadDictObjectByKeys(object dict, params string[] keys)
    {
        object node = dict;
        foreach (string key in keys ?? new string[0])
        {
            IDictionary d = node as IDictionary;
            IList list = node as IList;
            int index;
            if (d != null && key != null && d.Contains(key)) node = d[key];
            else if (list != null && int.TryParse(key, out index) && index >= 0 && index < list.Count) node = list[index];
            else return null;
        }
        return node;
    }

    public static string ReadDictStringByKeys(object dict, params string[] keys)
    {
        object value = ReadDictObjectByKeys(dict, keys);
        return value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    public static float ReadDictFloatByKeys(object dict, params string[] keys)
    {
        object value = ReadDictObjectByKeys(dict, keys);
        float f;
        if (value is string) return float.TryParse((string)value, NumberStyles.Float, CultureInfo.InvariantCulture, out f) ? f : 0f;
        return value is IConvertible ? Convert.ToSingle(value, CultureInfo.InvariantCulture) : 0f;
    }

    public static int ReadDictIntByKeys(object dict, params string[] keys)
    {
        object value = ReadDictObjectByKeys(dict, keys);
        int i;
        if (value is string) return int.TryParse((string)value, NumberStyles.Integer, CultureInfo.InvariantCulture, out i) ? i : 0;
        return value is IConvertible ? (int)Convert.ToDouble(value, CultureInfo.InvariantCulture) : 0;
    }

    public static IntPtr CreateAnsi(string text) { return Marshal.StringToHGlobalAnsi(text ?? ""); }
    public static void ReleaseAnsi(IntPtr ptr) { if (ptr != IntPtr.Zero) Marshal.FreeHGlobal(ptr); }
    public static string AnsiToStr(IntPtr ptr) { return ptr == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(ptr); }

    // Names of the files in folder with the extension, sorted; the folder is created when missing.
    public static List<string> CreateFileList(string folder, string extension)
    {
        Directory.CreateDirectory(folder);
        string ext = string.IsNullOrEmpty(extension) ? "" : "." + extension.TrimStart('.');
        return Directory.GetFiles(folder).Select(Path.GetFileName)
            .Where(n => ext.Length == 0 || n.EndsWith(ext, StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.Ordinal).ToList();
    }

    static int s_fileNameCounter;

    // A new file name from the time, unique within the run: yyyyMMdd_HHmmss_fff_N.ext
    public static string CreateFileName(string extension)
    {
        string name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture) + "_" + (++s_fileNameCounter);
        return string.IsNullOrEmpty(extension) ? name : name + "." + extension.TrimStart('.');
    }

    public static string GetWritableFolderPath() { return Application.persistentDataPath; }

    static string NativeFolder(int action, string fallback)
    {
        string path = CallAction_Retstr(action, "");
        if (path.Length == 0) path = fallback;
        Directory.CreateDirectory(path);
        return path;
    }

    public static string GetTemporaryFolderPath() { return NativeFolder(ACTION_RETSTR_TEMPORARY_PATH, Application.temporaryCachePath); }
    public static string GetCachesFolderPath() { return NativeFolder(ACTION_RETSTR_IOS_CACHE_PATH, Application.temporaryCachePath); }
    public static string ReadFileAllText(string path) { return path != null && File.Exists(path) ? File.ReadAllText(path) : null; }
    public static string ReadStreamingAssetsFileAllText(string relativePath) { return ReadFileAllText(Path.Combine(Application.streamingAssetsPath, relativePath)); }

    static XElement ReadPlistRoot(string relativePath)
    {
        string text = ReadStreamingAssetsFileAllText(relativePath);
        if (text == null) return null;
        XElement plist = XDocument.Parse(text).Root;
        if (plist == null || plist.Name.LocalName != "plist") throw new FormatException(relativePath + " is not a property list");
        return plist.Elements().FirstOrDefault();
    }

    static object PlistValue(XElement e)
    {
        switch (e.Name.LocalName)
        {
            case "dict":
                Dictionary<string, object> dict = new Dictionary<string, object>();
                XElement[] items = e.Elements().ToArray();
                for (int i = 0; i + 1 < items.Length; i += 2)
                {
                    if (items[i].Name.LocalName != "key") throw new FormatException("plist dict entry without <key>");
                    dict[items[i].Value] = PlistValue(items[i + 1]);
                }
                return dict;
            case "array": return e.Elements().Select(PlistValue).ToList();
            case "string": return e.Value;
            case "integer":
                long l = long.Parse(e.Value.Trim(), CultureInfo.InvariantCulture);
                return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
            case "real": return double.Parse(e.Value.Trim(), CultureInfo.InvariantCulture);
            case "true": return true;
            case "false": return false;
            case "date": return DateTime.Parse(e.Value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
            case "data": return Convert.FromBase64String(e.Value.Trim());
        }
        throw new FormatException("unknown plist element <" + e.Name.LocalName + ">");
    }

    // An Apple XML property list under StreamingAssets whose root is a dict; null when the file is missing.
    public static Dictionary<string, object> ReadStreamingAssetsPlist(string relativePath)
    {
        XElement root = ReadPlistRoot(relativePath);
        return root == null ? null : PlistValue(root) as Dictionary<string, object> ?? throw new FormatException(relativePath + ": root is not a dict");
    }

    public static List<object> ReadStreamingAssetsPlistArray(string relativePath)
    {
        XElement root = ReadPlistRoot(relativePath);
        return root == null ? null : PlistValue(root) as List<object> ?? throw new FormatException(relativePath + ": root is not an array");
    }

    public static string[] QueryAllFilePaths(string folder)
    {
        if (folder == null || !Directory.Exists(folder)) return new string[0];
        string[] files = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
        Array.Sort(files, StringComparer.Ordinal);
        return files;
    }

    // Whether the writable folder's disk has at least megabytes free.
    public static bool CheckAvailableSpace(float megabytes)
    {
        DriveInfo drive = new DriveInfo(Path.GetFullPath(Application.persistentDataPath));
        return drive.AvailableFreeSpace >= (double)megabytes * 1024 * 1024;
    }

    // Copies source and blends watermark into s_watermarkInfo's part of it; hands the result to onOver.
    public static Texture2D AppendWatermarkTemplate(Texture2D source, Texture2D watermark, EventAppendWatermarkOver onOver)
    {
        if (source == null || watermark == null) throw new ArgumentNullException(source == null ? "source" : "watermark");
        int w = source.width, h = source.height, ww = watermark.width, wh = watermark.height;
        Color[] pixels = source.GetPixels(), mark = watermark.GetPixels();
        int x0 = Mathf.RoundToInt(s_watermarkInfo.x * w), y0 = Mathf.RoundToInt(s_watermarkInfo.y * h);
        int rw = Mathf.Max(1, Mathf.RoundToInt(s_watermarkInfo.width * w)), rh = Mathf.Max(1, Mathf.RoundToInt(s_watermarkInfo.height * h));
        for (int y = Mathf.Max(0, y0); y < Mathf.Min(h, y0 + rh); y++)
            for (int x = Mathf.Max(0, x0); x < Mathf.Min(w, x0 + rw); x++)
            {
                Color m = mark[Mathf.Min(wh - 1, (y - y0) * wh / rh) * ww + Mathf.Min(ww - 1, (x - x0) * ww / rw)];
                Color p = pixels[y * w + x];
                pixels[y * w + x] = new Color(p.r + (m.r - p.r) * m.a, p.g + (m.g - p.g) * m.a, p.b + (m.b - p.b) * m.a, Mathf.Max(p.a, m.a));
            }
        Texture2D result = new Texture2D(w, h);
        result.SetPixels(pixels);
        result.Apply();
        if (onOver != null) onOver(result);
        return result;
    }

    // Renders the camera (Camera.main when null) into a new screen-sized texture, kept as the last capture.
    public static RenderTexture CaptureScreen(Camera camera)
    {
        Camera cam = camera != null ? camera : Camera.main;
        if (cam == null) throw new InvalidOperationException("no camera to capture the screen with");
        ReleaseLastScreenshot();
        RenderTexture rt = new RenderTexture(Mathf.Max(1, Screen.width), Mathf.Max(1, Screen.height), 24);
        RenderTexture old = cam.targetTexture;
        cam.targetTexture = rt;
        cam.Render();
        cam.targetTexture = old;
        s_lastCSRender = rt;
        return rt;
    }

    // Loads a PNG/JPG file as the last capture.
    public static Texture2D CaptureScreenFromFile(string fileName)
    {
        if (fileName == null || !File.Exists(fileName)) throw new FileNotFoundException("no picture file", fileName);
        Texture2D tex = new Texture2D(2, 2);
        if (!tex.LoadImage(File.ReadAllBytes(fileName))) throw new FormatException(fileName + " is not a PNG or JPG picture");
        ReleaseLastScreenshot();
        s_lastCSTexture = tex;
        s_lastCSFromFileName = fileName;
        return tex;
    }

    // Cuts the last capture down to the pixel rectangle (from the bottom left).
    public static Texture2D ClipCaptureScreenTexture(int x, int y, int width, int height)
    {
        Texture2D tex = GetLastScreenshotTexture2D();
        if (tex == null) throw new InvalidOperationException("no screenshot to clip");
        if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > tex.width || y + height > tex.height)
            throw new ArgumentOutOfRangeException("rect", "clip " + x + "," + y + " " + width + "x" + height + " is outside the " + tex.width + "x" + tex.height + " screenshot");
        Color[] src = tex.GetPixels(), dst = new Color[width * height];
        for (int row = 0; row < height; row++)
            Array.Copy(src, (y + row) * tex.width + x, dst, row * width, width);
        Texture2D clip = new Texture2D(width, height);
        clip.SetPixels(dst);
        clip.Apply();
        UnityEngine.Object.Destroy(tex);
        s_lastCSTexture = clip;
        return clip;
    }

    public static Texture2D GetLastScreenshotTexture2D()
    {
        if (s_lastCSTexture == null && s_lastCSRender != null)
        {
            RenderTexture prev = RenderTexture.active;
            RenderTexture.active = s_lastCSRender;
            Texture2D tex = new Texture2D(s_lastCSRender.width, s_lastCSRender.height);
            tex.ReadPixels(new Rect(0, 0, s_lastCSRender.width, s_lastCSRender.height), 0, 0);
            tex.Apply();
            RenderTexture.active = prev;
            s_lastCSTexture = tex;
        }
        return s_lastCSTexture;
    }

    public static bool SaveLastScreenshot(string path)
    {
        Texture2D tex = GetLastScreenshotTexture2D();
        return tex != null && SaveTextureToDisk(tex, path);
    }

    public static string SaveTextureToTemporaryFolderPath(Texture2D texture, string fileName)
    {
        string path = Path.Combine(GetTemporaryFolderPath(), string.IsNullOrEmpty(fileName) ? CreateFileName("png") : fileName);
        return SaveTextureToDisk(texture, path) ? path : null;
    }

    public static string SaveGifToTemporaryFolderPath(byte[] gif, string fileName)
    {
        string path = Path.Combine(GetTemporaryFolderPath(), string.IsNullOrEmpty(fileName) ? CreateFileName("gif") : fileName);
        return SaveGifToDisk(gif, path) ? path : null;
    }

    public static bool SaveTextureToDisk(Texture2D texture, string path)
    {
        if (texture == null) throw new ArgumentNullException("texture");
        string dir = Path.GetDirectoryName(Path.GetFullPath(path));
        Directory.CreateDirectory(dir);
        File.WriteAllBytes(path, texture.EncodeToPNG());
        return true;
    }

    public static bool SaveGifToDisk(byte[] gif, string path)
    {
        if (gif == null || gif.Length < 6 || Encoding.ASCII.GetString(gif, 0, 6) != "GIF89a" && Encoding.ASCII.GetString(gif, 0, 6) != "GIF87a")
            throw new ArgumentException("not GIF data (no GIF87a/GIF89a header)");
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        File.WriteAllBytes(path, gif);
        return true;
    }

    public static void SaveTextureToSystemAlbum(Texture2D texture, OnActionCallbackDelegate callback)
    {
        CallAction_Void_Callback(ACTION_IOS_SAVEPHOTO_TO_ALBUM, SaveTextureToTemporaryFolderPath(texture, null), callback);
    }

    public static void SaveGifToSystemAlbum(byte[] gif, OnActionCallbackDelegate callback)
    {
        CallAction_Void_Callback(ACTION_IOS_SAVEPHOTO_TO_ALBUM, SaveGifToTemporaryFolderPath(gif, null), callback);
    }

    public static void SaveLastScreenshotToSystemAlbum(OnActionCallbackDelegate callback)
    {
        Texture2D tex = GetLastScreenshotTexture2D();
        if (tex == null) throw new InvalidOperationException("no screenshot to save");
        SaveTextureToSystemAlbum(tex, callback);
    }

    public static void ReleaseLastScreenshot()
    {
        if (s_lastCSRender != null) s_lastCSRender.Release();
        if (s_lastCSTexture != null) UnityEngine.Object.Destroy(s_lastCSTexture);
        s_lastCSRender = null;
        s_lastCSTexture = null;
        s_lastCSFromFileName = null;
    }
}
