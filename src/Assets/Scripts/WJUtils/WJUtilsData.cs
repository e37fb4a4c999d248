/*
 * Holds process-wide state and helpers: per-key click throttling, invariant-culture parsing of
 * vectors and numbers, walks through nested dictionaries and lists, file listing and naming, Apple
 * XML plists read from StreamingAssets, and a screenshot pipeline. The screenshot part keeps one
 * current picture in static fields. CaptureScreen fills s_lastCSRender, while
 * CaptureScreenFromFile and ClipCaptureScreenTexture fill s_lastCSTexture.
 * GetLastScreenshotTexture2D lazily turns the render texture into a readable texture, and the save
 * methods encode that. Both capture methods call ReleaseLastScreenshot first, so textures from an
 * earlier capture are destroyed. Saves go through WriteFile, which creates the folder; album saves
 * write to the temporary folder and pass that path to Ask.
 */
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
    /// <summary>
    /// Render texture of the last CaptureScreen; ReleaseLastScreenshot releases and destroys it.
    /// </summary>
    public static RenderTexture s_lastCSRender;
    /// <summary>
    /// Readable texture of the current screenshot: loaded from a file, clipped, or read back lazily
    /// from s_lastCSRender. When it is set, GetLastScreenshotTexture2D returns it in preference to
    /// s_lastCSRender.
    /// </summary>
    public static Texture2D s_lastCSTexture;
    /// <summary>
    /// Path of the picture loaded by CaptureScreenFromFile; cleared together with the other
    /// screenshot state.
    /// </summary>
    public static string s_lastCSFromFileName;
    // Watermark place, as fractions of the picture from its bottom left.
    public static Rect s_watermarkInfo = new Rect(0.7f, 0.02f, 0.28f, 0.12f);

    /// <summary>
    /// Last accepted Time.time for each CanClick key; a null key shares the entry of the empty
    /// string.
    /// </summary>
    static readonly Dictionary<string, float> s_lastClickTimes = new Dictionary<string, float>();
    static readonly System.Random s_random = new System.Random();
    static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
    /// <summary>
    /// -1 until IsFirstRunAfterInstall first runs, then 1 for a first run and 0 otherwise.
    /// </summary>
    static int s_firstRun = -1;
    /// <summary>
    /// Counts every CreateFileName call in this process, so names made within the same millisecond
    /// still differ.
    /// </summary>
    static int s_fileNameCounter;

    public static bool IsFirstRunAfterInstall()
    {
        // The answer is fixed once per process. The marker pref is written on the first call, so
        // later calls in the same run keep returning true instead of seeing the key just written.
        if (s_firstRun < 0)
        {
            s_firstRun = PlayerPrefs.HasKey("WJUtils.installed") ? 0 : 1;
            SetPref("WJUtils.installed", true);
        }
        return s_firstRun == 1;
    }

    public static string GetSystemYMDHMS()
    {
        // Fourteen digits from year to second. Invariant keeps the Gregorian calendar whatever the
        // device culture is.
        return DateTime.Now.ToString("yyyyMMddHHmmss", Invariant);
    }

    public static string GetSystemYMD()
    {
        return DateTime.Now.ToString("yyyyMMdd", Invariant);
    }

    public static int RandomInt(int min, int max)
    {
        // max is exclusive, as in Random.Next. An empty or reversed range returns min:
        // RandomInt(5, 5) and RandomInt(5, 2) both give 5.
        return max <= min ? min : s_random.Next(min, max);
    }

    // True at most once per interval seconds for each key.
    public static bool CanClick(string key, float interval)
    {
        float now = Time.time;
        float last;
        // A click inside the interval is refused and does not move the stored time. With interval
        // 1, clicks at 0, 0.6 and 1.1 give true, false, true. If Time.time is below the stored
        // time, the click passes and restarts the interval.
        if (s_lastClickTimes.TryGetValue(key ?? "", out last) && now - last < interval && now >= last) return false;
        s_lastClickTimes[key ?? ""] = now;
        return true;
    }

    // "x,y" or "x,y,z", brackets allowed; z is 0 when left out.
    static Vector3 ParseVector(string text, int min, int max)
    {
        if (text == null) throw new FormatException("no text to parse");
        // Outer brackets are trimmed on each side separately before splitting, so "(1, 2)" and
        // "[1,2]" parse alike. For example, "(1.5, 2)" splits into "1.5" and " 2".
        string[] parts = text.Trim().TrimStart('(', '[', '{').TrimEnd(')', ']', '}').Split(',');
        if (parts.Length < min || parts.Length > max)
            throw new FormatException("'" + text + "' needs " + (min == max ? min.ToString() : min + " to " + max) + " numbers");
        // Slots that are not parsed stay 0, which is how a two-number text gets z = 0.
        float[] v = new float[3];
        // The invariant culture makes '.' the only decimal separator and ',' only a separator
        // between numbers, so "1,5" is two numbers.
        for (int i = 0; i < parts.Length; i++)
            if (!float.TryParse(parts[i].Trim(), NumberStyles.Float, Invariant, out v[i]))
                throw new FormatException("'" + parts[i].Trim() + "' is not a number in '" + text + "'");
        return new Vector3(v[0], v[1], v[2]);
    }

    public static Vector3 ParsePositionString(string text)
    {
        return ParseVector(text, 2, 3);
    }

    public static Vector3 ParseVector3String(string text)
    {
        return ParseVector(text, 3, 3);
    }

    public static Vector2 ParseVector2String(string text)
    {
        // Only x and y of the parsed vector survive the implicit Vector3-to-Vector2 conversion.
        return ParseVector(text, 2, 2);
    }

    public static string Md5(string text)
    {
        // Lower-case 32-character hex of the UTF-8 bytes; null is hashed as the empty string.
        return Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(text ?? ""))).ToLowerInvariant();
    }

    // Nested dictionaries (and lists, by index) along the keys; null when a key is missing.
    public static object ReadDictObjectByKeys(object dict, params string[] keys)
    {
        object node = dict;
        // A null key array returns dict itself.
        foreach (string key in keys ?? new string[0])
        {
            IDictionary d = node as IDictionary;
            IList list = node as IList;
            int index;
            // Dictionaries are tried first. A list is indexed only when the key parses as an int
            // in range, so the keys "items", "0" read the first element of the list under "items".
            // A null value met midway ends the walk with null.
            if (d != null && key != null && d.Contains(key)) node = d[key];
            else if (list != null && int.TryParse(key, out index) && index >= 0 && index < list.Count) node = list[index];
            else return null;
        }
        return node;
    }

    public static string ReadDictStringByKeys(object dict, params string[] keys)
    {
        // Convert.ToString gives an empty string, not null, when the keys lead nowhere.
        return Convert.ToString(ReadDictObjectByKeys(dict, keys), Invariant);
    }

    public static float ReadDictFloatByKeys(object dict, params string[] keys)
    {
        return (float)ReadDictNumber(dict, keys, NumberStyles.Float);
    }

    public static int ReadDictIntByKeys(object dict, params string[] keys)
    {
        // Strings are parsed with NumberStyles.Integer, so the string "3.7" yields 0, while a
        // stored double 3.7 converts and truncates to 3.
        return (int)ReadDictNumber(dict, keys, NumberStyles.Integer);
    }

    static double ReadDictNumber(object dict, string[] keys, NumberStyles style)
    {
        object value = ReadDictObjectByKeys(dict, keys);
        string s = value as string;
        double d;
        // A string that does not parse gives 0 instead of throwing.
        if (s != null) return double.TryParse(s, style, Invariant, out d) ? d : 0;
        return value is IConvertible && !(value is DateTime) ? Convert.ToDouble(value, Invariant) : 0;
    }

    public static IntPtr CreateAnsi(string text)
    {
        // The caller owns the unmanaged copy and must hand it to ReleaseAnsi; a null string
        // becomes an empty one.
        return Marshal.StringToHGlobalAnsi(text ?? "");
    }

    public static void ReleaseAnsi(IntPtr ptr)
    {
        // A zero pointer is ignored, so releasing an unset handle does nothing.
        if (ptr != IntPtr.Zero) Marshal.FreeHGlobal(ptr);
    }

    public static string AnsiToStr(IntPtr ptr)
    {
        // A zero pointer gives null.
        return ptr == IntPtr.Zero ? null : Marshal.PtrToStringAnsi(ptr);
    }

    // File names with the extension, sorted; the folder is created when missing.
    public static List<string> CreateFileList(string folder, string extension)
    {
        // The folder is created first, so a missing folder yields an empty list instead of an
        // exception.
        Directory.CreateDirectory(folder);
        // The extension is normalised to one leading dot, so "png" and ".png" behave the same. The
        // test is a case-insensitive suffix match on the name, and an empty extension matches
        // every file.
        string ext = string.IsNullOrEmpty(extension) ? "" : "." + extension.TrimStart('.');
        // Returns bare names, sorted ordinally so the order does not depend on culture or the file
        // system.
        return Directory.GetFiles(folder).Select(Path.GetFileName)
            .Where(n => n.EndsWith(ext, StringComparison.OrdinalIgnoreCase)).OrderBy(n => n, StringComparer.Ordinal).ToList();
    }

    // Unique within the run: yyyyMMdd_HHmmss_fff_N.ext
    public static string CreateFileName(string extension)
    {
        // The counter suffix (_1, _2, ...) keeps names distinct within one millisecond; it starts
        // again with each process.
        string name = DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", Invariant) + "_" + (++s_fileNameCounter);
        return string.IsNullOrEmpty(extension) ? name : name + "." + extension.TrimStart('.');
    }

    public static string GetWritableFolderPath()
    {
        return Application.persistentDataPath;
    }

    static string NativeFolder(int action)
    {
        // When Ret gives null or empty, temporaryCachePath is used instead. The folder is created
        // either way, and its full path is returned.
        string path = Ret(action);
        return Directory.CreateDirectory(!string.IsNullOrEmpty(path) ? path : Application.temporaryCachePath).FullName;
    }

    public static string GetTemporaryFolderPath()
    {
        return NativeFolder(ACTION_RETSTR_TEMPORARY_PATH);
    }

    public static string GetCachesFolderPath()
    {
        return NativeFolder(ACTION_RETSTR_IOS_CACHE_PATH);
    }

    public static string ReadFileAllText(string path)
    {
        // Returns null rather than throwing for a missing file; ReadPlist takes that to mean there
        // is no plist.
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }

    public static string ReadStreamingAssetsFileAllText(string relativePath)
    {
        return ReadFileAllText(Path.Combine(Application.streamingAssetsPath, relativePath));
    }

    // An Apple XML plist under StreamingAssets; null when the file is missing.
    static T ReadPlist<T>(string relativePath, string kind) where T : class
    {
        string text = ReadStreamingAssetsFileAllText(relativePath);
        // A missing file gives null. A file whose root element is not <plist> throws
        // FormatException.
        if (text == null) return null;
        XElement plist = XDocument.Parse(text).Root;
        if (plist.Name.LocalName != "plist") throw new FormatException(relativePath + " is not a property list");
        // Only the first child of <plist> is read; an empty <plist/> gives null.
        XElement root = plist.Elements().FirstOrDefault();
        if (root == null) return null;
        // The as-cast turns a root of the other kind into null, which is then reported as a format
        // error.
        T value = PlistValue(root) as T;
        if (value == null) throw new FormatException(relativePath + ": root is not " + kind);
        return value;
    }

    static object PlistValue(XElement e)
    {
        switch (e.Name.LocalName)
        {
            case "dict":
                Dictionary<string, object> dict = new Dictionary<string, object>();
                XElement[] items = e.Elements().ToArray();
                // Children alternate <key> and value. The i + 1 bound skips a trailing key with no
                // value, and a repeated key keeps its last value.
                for (int i = 0; i + 1 < items.Length; i += 2)
                {
                    if (items[i].Name.LocalName != "key") throw new FormatException("plist dict entry without <key>");
                    dict[items[i].Value] = PlistValue(items[i + 1]);
                }
                return dict;
            case "array": return e.Elements().Select(PlistValue).ToList();
            case "string": return e.Value;
            case "integer":
                long l = long.Parse(e.Value.Trim(), Invariant);
                // Values that fit in 32 bits come back as int and larger ones as long (42 gives an
                // int, 5000000000 a long), so callers may see either type.
                return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
            case "real": return double.Parse(e.Value.Trim(), Invariant);
            case "true": return true;
            case "false": return false;
            // AdjustToUniversal keeps the parsed date in UTC.
            case "date": return DateTime.Parse(e.Value.Trim(), Invariant, DateTimeStyles.AdjustToUniversal);
            // <data> holds base64 text and is returned as raw bytes.
            case "data": return Convert.FromBase64String(e.Value.Trim());
        }
        // Any other tag, including a <key> outside a dict, throws.
        throw new FormatException("unknown plist element <" + e.Name.LocalName + ">");
    }

    public static Dictionary<string, object> ReadStreamingAssetsPlist(string relativePath)
    {
        return ReadPlist<Dictionary<string, object>>(relativePath, "a dict");
    }

    public static List<object> ReadStreamingAssetsPlistArray(string relativePath)
    {
        return ReadPlist<List<object>>(relativePath, "an array");
    }

    public static string[] QueryAllFilePaths(string folder)
    {
        // A missing folder gives an empty array. Otherwise the result is the full paths of all
        // files in all subfolders, sorted ordinally.
        if (!Directory.Exists(folder)) return new string[0];
        return Directory.GetFiles(folder, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal).ToArray();
    }

    public static bool CheckAvailableSpace(float megabytes)
    {
        // Megabytes are binary: 1 means 1048576 bytes. The drive is found from the persistent-data
        // path.
        return new DriveInfo(Path.GetFullPath(Application.persistentDataPath)).AvailableFreeSpace >= (double)megabytes * 1024 * 1024;
    }

    static Texture2D NewTexture(int width, int height, Color[] pixels)
    {
        Texture2D tex = new Texture2D(width, height);
        tex.SetPixels(pixels);
        // Apply uploads the pixels to the GPU.
        tex.Apply();
        return tex;
    }

    // A copy of source with watermark blended into s_watermarkInfo's part.
    public static Texture2D AppendWatermarkTemplate(Texture2D source, Texture2D watermark, EventAppendWatermarkOver onOver)
    {
        if (source == null || watermark == null) throw new ArgumentNullException(source == null ? "source" : "watermark");
        int w = source.width;
        int h = source.height;
        int ww = watermark.width;
        int wh = watermark.height;
        // GetPixels needs both textures to be readable.
        Color[] pixels = source.GetPixels();
        Color[] mark = watermark.GetPixels();
        // The rectangle is s_watermarkInfo scaled to the picture. With the default (0.7, 0.02,
        // 0.28, 0.12) on a 1000x500 picture it starts at (700, 10) and is 280x60. Width and height
        // are at least 1, and the loops clip the rectangle to the picture.
        int x0 = Mathf.RoundToInt(s_watermarkInfo.x * w);
        int y0 = Mathf.RoundToInt(s_watermarkInfo.y * h);
        int rw = Mathf.Max(1, Mathf.RoundToInt(s_watermarkInfo.width * w));
        int rh = Mathf.Max(1, Mathf.RoundToInt(s_watermarkInfo.height * h));
        for (int y = Mathf.Max(0, y0); y < Mathf.Min(h, y0 + rh); y++)
        {
            for (int x = Mathf.Max(0, x0); x < Mathf.Min(w, x0 + rw); x++)
            {
                // Nearest-neighbour scaling of the mark into the rectangle. A 140-pixel-wide mark
                // over 280 columns reads mark column (x - x0) * 140 / 280, one mark pixel per two
                // picture pixels. Min keeps the index inside the mark.
                Color m = mark[Mathf.Min(wh - 1, (y - y0) * wh / rh) * ww + Mathf.Min(ww - 1, (x - x0) * ww / rw)];
                Color p = pixels[y * w + x];
                // Colour is blended by the mark's alpha (0 keeps the picture, 1 replaces it); the
                // resulting alpha is the larger of the two.
                pixels[y * w + x] = new Color(p.r + (m.r - p.r) * m.a, p.g + (m.g - p.g) * m.a, p.b + (m.b - p.b) * m.a, Mathf.Max(p.a, m.a));
            }
        }
        Texture2D result = NewTexture(w, h, pixels);
        // onOver receives the finished texture before it is returned.
        if (onOver != null)
            onOver(result);
        return result;
    }

    public static RenderTexture CaptureScreen(Camera camera)
    {
        Camera cam = CameraOrMain(camera, "no camera to capture the screen with");
        // The previous screenshot is released first, so any texture taken from it is destroyed.
        ReleaseLastScreenshot();
        // Screen-sized, at least 1x1, with a 24-bit depth buffer.
        RenderTexture rt = new RenderTexture(Mathf.Max(1, Screen.width), Mathf.Max(1, Screen.height), 24);
        // The camera's own target is put back after the single render, so normal drawing
        // continues.
        RenderTexture old = cam.targetTexture;
        cam.targetTexture = rt;
        cam.Render();
        cam.targetTexture = old;
        // Only the render texture is kept; GetLastScreenshotTexture2D reads it into a Texture2D
        // later.
        return s_lastCSRender = rt;
    }

    public static Texture2D CaptureScreenFromFile(string fileName)
    {
        if (!File.Exists(fileName)) throw new FileNotFoundException("no picture file", fileName);
        // 2x2 is only a starting size; LoadImage resizes the texture to the picture.
        Texture2D tex = new Texture2D(2, 2);
        if (!tex.LoadImage(File.ReadAllBytes(fileName)))
        {
            // On a failed decode the new texture is destroyed and the previous screenshot stays in
            // place.
            UnityEngine.Object.Destroy(tex);
            throw new FormatException(fileName + " is not a PNG or JPG picture");
        }
        // The old screenshot is released only after a successful load.
        ReleaseLastScreenshot();
        s_lastCSFromFileName = fileName;
        return s_lastCSTexture = tex;
    }

    // Pixel rectangle from the bottom left.
    public static Texture2D ClipCaptureScreenTexture(int x, int y, int width, int height)
    {
        Texture2D tex = GetLastScreenshotTexture2D();
        if (tex == null) throw new InvalidOperationException("no screenshot to clip");
        // The clip must lie wholly inside the picture. On a 100x50 screenshot, x 60 with width 40
        // fits, but width 41 throws.
        if (x < 0 || y < 0 || width <= 0 || height <= 0 || x + width > tex.width || y + height > tex.height)
            throw new ArgumentOutOfRangeException("rect", "clip " + x + "," + y + " " + width + "x" + height + " is outside the " + tex.width + "x" + tex.height + " screenshot");
        Color[] src = tex.GetPixels();
        Color[] dst = new Color[width * height];
        // Texture rows run bottom to top. Source row y + row becomes clip row row, copied width
        // pixels at a time.
        for (int row = 0; row < height; row++)
            Array.Copy(src, (y + row) * tex.width + x, dst, row * width, width);
        // The uncut texture is destroyed and the clip takes its place. s_lastCSRender is kept, but
        // later reads return the clip because s_lastCSTexture is now set.
        UnityEngine.Object.Destroy(tex);
        return s_lastCSTexture = NewTexture(width, height, dst);
    }

    public static Texture2D GetLastScreenshotTexture2D()
    {
        RenderTexture rt = s_lastCSRender;
        RenderTexture prev = RenderTexture.active;
        // A cached texture is returned first; with neither field set the result is null.
        if (s_lastCSTexture != null || rt == null) return s_lastCSTexture;
        // ReadPixels copies from the active render texture, so rt is made active and the previous
        // one restored afterwards.
        RenderTexture.active = rt;
        // Cached, so the read-back happens once per capture.
        s_lastCSTexture = new Texture2D(rt.width, rt.height);
        s_lastCSTexture.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
        s_lastCSTexture.Apply();
        RenderTexture.active = prev;
        return s_lastCSTexture;
    }

    public static bool SaveLastScreenshot(string path)
    {
        Texture2D tex = GetLastScreenshotTexture2D();
        // False only when there is no screenshot; write failures throw from WriteFile.
        return tex != null && SaveTextureToDisk(tex, path);
    }

    static string WriteFile(string path, byte[] bytes)
    {
        // The parent folder of the full path is created first, so writing into a new subfolder
        // works; an existing file is overwritten.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        File.WriteAllBytes(path, bytes);
        return path;
    }

    static string TempFile(string fileName, string extension)
    {
        // A null or empty name gets a fresh CreateFileName with the extension. A given name is
        // used as is, with no extension added.
        return Path.Combine(GetTemporaryFolderPath(), string.IsNullOrEmpty(fileName) ? CreateFileName(extension) : fileName);
    }

    static byte[] Png(Texture2D texture)
    {
        if (texture == null) throw new ArgumentNullException("texture");
        return texture.EncodeToPNG();
    }

    static byte[] Gif(byte[] gif)
    {
        // Only the six-byte signature is checked. Null data or data shorter than six bytes fails
        // the check.
        string header = gif != null && gif.Length >= 6 ? Encoding.ASCII.GetString(gif, 0, 6) : "";
        if (header != "GIF89a" && header != "GIF87a") throw new ArgumentException("not GIF data (no GIF87a/GIF89a header)");
        return gif;
    }

    public static string SaveTextureToTemporaryFolderPath(Texture2D texture, string fileName)
    {
        return WriteFile(TempFile(fileName, "png"), Png(texture));
    }

    public static string SaveGifToTemporaryFolderPath(byte[] gif, string fileName)
    {
        return WriteFile(TempFile(fileName, "gif"), Gif(gif));
    }

    public static bool SaveTextureToDisk(Texture2D texture, string path)
    {
        // WriteFile returns the path it was given, so this is true whenever nothing throws.
        return WriteFile(path, Png(texture)) != null;
    }

    public static bool SaveGifToDisk(byte[] gif, string path)
    {
        return WriteFile(path, Gif(gif)) != null;
    }

    public static void SaveTextureToSystemAlbum(Texture2D texture, OnActionCallbackDelegate callback)
    {
        // The PNG is written to the temporary folder first, and only its path goes to Ask, along
        // with callback.
        Ask(ACTION_IOS_SAVEPHOTO_TO_ALBUM, SaveTextureToTemporaryFolderPath(texture, null), callback);
    }

    public static void SaveGifToSystemAlbum(byte[] gif, OnActionCallbackDelegate callback)
    {
        Ask(ACTION_IOS_SAVEPHOTO_TO_ALBUM, SaveGifToTemporaryFolderPath(gif, null), callback);
    }

    public static void SaveLastScreenshotToSystemAlbum(OnActionCallbackDelegate callback)
    {
        Texture2D tex = GetLastScreenshotTexture2D();
        // Throws rather than invoking callback when there is nothing to save.
        if (tex == null) throw new InvalidOperationException("no screenshot to save");
        SaveTextureToSystemAlbum(tex, callback);
    }

    public static void ReleaseLastScreenshot()
    {
        // Releases the GPU memory, then destroys the object.
        if (s_lastCSRender != null)
        {
            s_lastCSRender.Release();
            UnityEngine.Object.Destroy(s_lastCSRender);
        }
        if (s_lastCSTexture != null) UnityEngine.Object.Destroy(s_lastCSTexture);
        // With all three fields cleared, GetLastScreenshotTexture2D returns null until a new
        // capture.
        s_lastCSRender = null;
        s_lastCSTexture = null;
        s_lastCSFromFileName = null;
    }
}
