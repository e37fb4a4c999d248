/*
 * Each test runs Lua through L, which puts a shared prelude of aliases and helpers in front of the
 * code, and compares the joined results against one expected string. Calls whose answers come from
 * the native side are checked twice. The first check comes right after the call, before their
 * callbacks have run, and the second comes after Host.Step lets a frame pass. The global list got
 * collects callback output across the L calls made within one test.
 */
using System;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using UnityEngine;
using Xunit;

// WJUtils from Lua through WJUtilsWrap; native answers come on a later frame.
public class WJUtilsTests : GameTest
{
    /// <summary>
    /// J turns every result into text, nils included, because table.pack keeps the count n. E
    /// returns 'ok' or the text after 'Exception: ' on the first line. P builds a Vector2[] from
    /// flat x,y pairs, so P(0,0, 1,1) has 2 points. Because got is global, A keeps appending to it
    /// across calls. Cam creates a camera tagged MainCamera.
    /// </summary>
    static string L(string code) => (string)Lua(@"local W, UE, IO = CS.WJUtils, CS.UnityEngine, CS.System.IO local V2, V3 = UE.Vector2, UE.Vector3
local function J(...) local t = table.pack(...) for i = 1, t.n do t[i] = tostring(t[i]) end return table.concat(t, ' ') end
local function E(f, ...) local ok, e = pcall(f, ...) return ok and 'ok' or e:match('Exception: ([^\n]*)') end
local function P(...) local a, p = {...}, CS.System.Array.CreateInstance(typeof(V2), select('#', ...) // 2)
for i = 0, p.Length - 1 do p[i] = V2(a[2 * i + 1], a[2 * i + 2]) end return p end
got = got or {} local function A(...) got[#got + 1] = J(...) end
local function Cam() local c = UE.GameObject() c.tag = 'MainCamera' c:AddComponent(typeof(UE.Camera)) return c end
" + code);

    [Fact]
    public void TimeAndThrottle()
    {
        Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + " true true", L("local t = W.GetSystemYMDHMS() return J(W.GetSystemYMD(), t:match('^' .. W.GetSystemYMD() .. '%d%d%d%d%d%d$') == t, W.CanClick('a', 0.25))"));
        string clicks = "";
        // Steps of 0.125 s give clicks at 0, 0.125, 0.25, 0.375 and 0.5 s, and the 0.25 s interval
        // lets through only those at 0, 0.25 and 0.5.
        for (int i = 0; i < 5; i++, Host.Step(0.125f)) clicks += L("return J(W.CanClick('k', 0.25))") + " ";
        Assert.Equal("true false true false true ", clicks); // per key ('a' was clicked this frame); a refused click does not restart the interval
    }

    [Fact]
    public void ParsingMd5AndParseErrors()
    {
        // Two or three numbers are accepted, with brackets, parentheses and spaces ignored. The
        // Vector3 and Vector2 variants reject any other count, and nil input has its own message.
        Assert.Equal("(1.50, -2.00, 0.00) (1.00, 2.00, 3.00) (4.00, 5.00, 6.00) (7.00, 8.00) 5d41402abc4b2a76b9719d911017c592|" +
            "'x' is not a number in '1,x'|'1' needs 2 to 3 numbers|'1,2,3,4' needs 2 to 3 numbers|'1,2' needs 3 numbers|no text to parse",
            L(@"local P, P3, P2 = W.ParsePositionString, W.ParseVector3String, W.ParseVector2String
return table.concat({J(P('1.5, -2'), P('(1,2,3)'), P3('[4,5,6]'), P2(' 7 , 8 '), W.Md5('hello')), E(P, '1,x'), E(P, '1'), E(P, '1,2,3,4'), E(P3, '1,2'), E(P2, nil)}, '|')"));
    }

    [Fact]
    public void MathsAndGeometry()
    {
        // The diagonals of the 2x2 square cross at (1,1). ClosestPointOnLine clamps to the
        // segment, so (-3,5,0) gives the start point. OptimizePolygon drops the collinear (2,0)
        // and the point 0.001 from (4,4), leaving 4 points. Blue's hue is 240, and a hue of 300
        // survives the round trip.
        Assert.Equal("(1.00, 1.00) (3.00, 0.00, 0.00) (0.00, 0.00, 0.00) 4 90.0 180.0 true true 240.0 300.0 0.0 -1.0 a polygon needs at least 3 points",
            L(@"local _, at = W.CalcLineIntersection(V2(0,0), V2(2,2), V2(0,2), V2(2,0))
return J(at, W.ClosestPointOnLine(V3(), V3(10,0,0), V3(3,5,0)), W.ClosestPointOnLine(V3(), V3(10,0,0), V3(-3,5,0)),
W.OptimizePolygon(P(0,0, 2,0, 4,0, 4,4, 4,4.001, 0,4), 0.01).Length, W.CalcIncludedAngle(V3(1,0,0), V3(0,1,0)), W.CalcIncludedAngle(V3(1,0,0), V3(-1,0,0)), W.Hue2RGB(120) == UE.Color.green, W.Hue2RGB(-120) == UE.Color.blue,
W.RGB2Hue(UE.Color(0,0,1,1)), W.RGB2Hue(W.Hue2RGB(300)), W.Clamp(-5, 1, 0), W.HighPerformanceSin(-90), E(W.IsPointInPoly, V2(0,0), P(0,0, 1,1)))"));
    }

    [Fact]
    public void PolygonEdges()
    {
        // rays through vertices, a notch, edges, tolerance sign, zero-length, touching and collinear segments, collapse
        Assert.Equal("true false true false true true true false true true false true false the polygon collapses to fewer than 3 points",
            L(@"local d, u, I, O, C = P(0,2, 2,0, 4,2, 2,4), P(0,0, 6,0, 6,6, 4,6, 4,2, 2,2, 2,6, 0,6), W.IsPointInPoly, V2(0,0), W.CalcLineIntersection
return J(I(V2(1,2), d), I(V2(-1,2), d), I(V2(4,2), d), I(V2(3,4), u), I(V2(1,4), u), I(V2(3,2), u), I(O, u), I(V2(-1,6), u),
W.IsPointOnLine(V2(1,0.2), O, V2(2,0), -0.3), W.IsPointOnLine(V2(0,0.1), O, O, 0.2), W.IsPointOnLine(V2(2.05,0), O, V2(2,0), 0.01),
C(O, V2(2,0), V2(2,0), V2(2,5)), (C(O, V2(2,0), V2(1,0), V2(3,0))), E(W.OptimizePolygon, P(0,0, 4,0, 4,4, 0,4), 10))"));
    }

    [Fact]
    public void FilesPlistsAndDictPaths()
    {
        string dir = Application.persistentDataPath + "/wjt", sa = Directory.CreateDirectory(Application.streamingAssetsPath).FullName;
        // The folder is deleted first, so the first CreateFileList finds nothing and returns 0.
        if (Directory.Exists(dir)) Directory.Delete(dir, true);
        File.WriteAllText(sa + "/t.plist", "<plist><dict><key>n</key><string>2.5</string><key>on</key><true/><key>d</key><date>2026-12-11T00:00:00Z</date><key>a</key><array><dict><key>id</key><string>hat</string></dict><integer>3</integer></array></dict></plist>");
        // The '.txt' filter lists a.TXT despite its case. QueryAllFilePaths also counts s/c.png in
        // the subfolder, which gives 3. Key paths step into arrays by index given as text, so
        // 'a','0','id' gives hat, and 'a','2' is past the end and gives nil.
        Assert.Equal("0 a.TXT,b.txt 3 b.txt true false 4 2.5 2.5 true hat 3 nil 0.0 0 nil t.plist: root is not an array", L($@"local dir = '{dir}'
local n = W.CreateFileList(dir, 'txt').Count
for _, f in ipairs({{'b.txt', 'a.TXT', 's/c.png'}}) do IO.Directory.CreateDirectory(dir .. '/s') IO.File.WriteAllText(dir .. '/' .. f, f) end
local l, d, S, F, O = W.CreateFileList(dir, '.txt'), W.ReadStreamingAssetsPlist('t.plist'), W.ReadDictStringByKeys, W.ReadDictFloatByKeys, W.ReadDictObjectByKeys
return J(n, l[0] .. ',' .. l[1], W.QueryAllFilePaths(dir).Length, W.ReadFileAllText(dir .. '/b.txt'), W.CheckAvailableSpace(1), W.CheckAvailableSpace(1e12),
d.Count, S(d, 'n'), F(d, 'n'), O(d, 'on'), S(d, 'a', '0', 'id'), W.ReadDictIntByKeys(d, 'a', '1'), O(d, 'a', '2'), F(d, 'x'), W.ReadDictIntByKeys(d, 'd'), W.ReadStreamingAssetsPlist('none.plist'), E(W.ReadStreamingAssetsPlistArray, 't.plist'))"));
    }

    [Fact]
    public void ScreenshotsAndSaving()
    {
        // Without a camera, CaptureScreen fails. The 16x12 clip taken at (8,4) is saved and loaded
        // back. The watermark rect of half width and half height then starts at pixel (8,6), so
        // (7,5) stays clear and (8,6) takes m's blue. Here got is a local, so the watermark
        // callback leaves the global list untouched.
        Assert.Equal("no camera to capture the screen with 1024 768 16 true 12 true true true not GIF data (no GIF87a/GIF89a header) nil",
            L(@"local e, m = E(W.CaptureScreen, nil), UE.Texture2D(1, 1) Cam() m:SetPixel(0, 0, UE.Color.blue)
local rt, p = W.CaptureScreen(nil), W.GetTemporaryFolderPath() .. '/s.png'
local tex, clip = W.GetLastScreenshotTexture2D(), W.ClipCaptureScreenTexture(8, 4, 16, 12)
local ok, got = W.s_lastCSRender == rt and W.s_lastCSTexture == clip and W.SaveLastScreenshot(p)
local from = W.CaptureScreenFromFile(p) W.s_watermarkInfo = UE.Rect(0.5, 0.5, 0.5, 0.5)
local out = W.AppendWatermarkTemplate(from, m, function(t) got = t end)
local gif = E(W.SaveGifToDisk, 'PNG...', p) W.ReleaseLastScreenshot()
return J(e, rt.width, tex.height, clip.width, ok, from.height, out:GetPixel(7, 5) == UE.Color.clear, out:GetPixel(8, 6) == UE.Color.blue, got == out, gif, W.GetLastScreenshotTexture2D())"));
    }

    [Fact]
    public void SceneHelpers()
    {
        // root is on layer 8, and the only mesh under it is a's at (2,0,0), so the bounds are
        // centred there. A raw mask of 16 selects layer 4 and misses. A world point on the quad
        // hits, while one 5 units in front of it does not.
        Assert.Equal("8 true true (2.00, 0.00, 0.00) U true (2.00, 0.00, 0.00) false true false no layer named 'Nope'", L(@"
Cam().transform.position = V3(0, 0, -10)
local root, m, q = UE.GameObject('Root'), UE.Mesh(), UE.GameObject('Q')
root.layer = 8 m.vertices = {V3(-1,-1,0), V3(1,-1,0), V3(1,1,0), V3(-1,1,0)} m.triangles = {0,2,1, 0,3,2}
q:AddComponent(typeof(UE.MeshFilter)).sharedMesh = m q:AddComponent(typeof(UE.MeshRenderer)).sharedMaterial = UE.Material(UE.Shader.Find('S'))
local a, d = W.InstantiatePrefab(q, root), UE.GameObject('D')
a.transform.localPosition = V3(2, 0, 0) W.AddChild(a, d) W.SetShader(root, 'U') W.CombineMeshCollidersToTarget(root, root)
local b, sp = W.CalcGamaObjectBoundsInWorld(root), W.QueryPositionInScreen(V3(2, 0, 0), nil)
local hit, pt = W.ScreenPointRaycastClosestPoint(sp, nil, W.CalcLayer('Player')) hit = hit and W.IsScreenPointHitGameObject(sp, root, nil)
local H = W.IsWorldPointHitGameObject
return J(a.layer, W.FindGameObjectByName(root, 'Q') == a, W.FindGameObjectByNameInAllChildren(root, 'D') == d, b.center,
a:GetComponent(typeof(UE.Renderer)).material.shader.name, hit, pt, (W.ScreenPointRaycastClosestPoint(sp, nil, 16)),
H(V3(2, 0, 0), root, nil), H(V3(2, 0, -5), root, nil), E(W.CalcLayer, 'Nope'))"));
        // 70000 vertices need 32-bit indices, and the combined collider mesh must keep the indices
        // above 65535.
        GameObject big = new GameObject("Big", typeof(MeshFilter));
        big.GetComponent<MeshFilter>().sharedMesh = new Mesh { indexFormat = UnityEngine.Rendering.IndexFormat.UInt32, vertices = new Vector3[70000], triangles = new[] { 0, 69998, 69999 } };
        Assert.Equal(new[] { 0, 69998, 69999 }, WJUtils.CombineMeshCollidersToTarget(big, big).sharedMesh.triangles);
    }

    // Interstitial fail event, unpaid purchase, dialog answered no, share saved, notifications added and cleared.
    [Fact]
    public void NativeAnswersComeBackNextFrame()
    {
        // No callback entries appear in J's result, because got is still empty at this point.
        Assert.Equal("false true a notification cannot be scheduled in the past (Parameter 'delayTime')", L(@"local p = W.GetTemporaryFolderPath() .. '/share.png'
W.OnInterstitialFail('+', function() A('ad') end) W.OnIapFail = function(id) A('fail', id) end
W.InAppPurchase('hat', function(a, r) A(a, r, W.IsInAppPurchased('hat')) end) W.ShowMessageBoxYesNo('Quit', '?', 'Yes', 'No', A)
W.SaveTextureToDisk(UE.Texture2D(2, 2), p) W.OnShareResultCallback('+', A) W.SharePhoto(p, 'a') W.SharePhoto(p .. 'x', 'b')
W.AddLocalNotification('a', 60, true) W.AddCommonLocalNotifications('b', 'c', 'd') W.ClearAllLocalNotifications()
return J(W.IsInterstitialReady(), W.ShowAdsFullScreen(), E(W.AddLocalNotification, 'late', -1), table.unpack(got))"));
        // Clearing reports four notifications: 'a' plus the three from the common call. The
        // rejected 'late' one is only asked for after clearing.
        Assert.Contains("notifications cleared: 4", Output);
        Host.Step(0.1f);
        // Sorting makes the check independent of the order in which the answers arrive.
        Assert.Equal("11 N false|3 N|ad|fail hat|false|true", L("table.sort(got) return table.concat(got, '|')"));
        Assert.True(File.Exists(Path.Combine(NativeBridge.OutputFolder, "Share", "share.png")));
    }

    [Fact]
    public void DeviceFactsOfThisMachine()
    {
        Version v = Environment.OSVersion.Version;
        // sub(1, -7) drops the last six characters of the full name, and %g prints the version
        // without trailing zeros to match major.minor.
        Assert.Equal($"{RuntimeInformation.OSDescription} {float.Parse(v.Major + "." + v.Minor, CultureInfo.InvariantCulture)} desktop false {Application.identifier}",
            L("return J(W.GetDeviceOSFullname():sub(1, -7), ('%g'):format(W.GetDeviceOSVersion()), W.GetDeviceType(), W.HasIDFA(), W.GetAppBundleID())"));
    }

    [Fact]
    public void CallbackParsing()
    {
        // malformed answers dropped, '|' kept in the param, callbacks of one action answered once each in the order asked, zero startup credits dropped, all on the next frame
        Assert.Equal("", L(@"W.OnShareResultCallback('+', A) W.OnOfferwallCallback('+', A) W.CallAction_Void_Callback(W.ACTION_VOID_SHOWINFO, 'x', A)
W.CallAction_Void_Callback(W.ACTION_VOID_SHOWINFO, 'y', function(a, r) A('then', r) end)
W.OnGetFreeRewardVideoCallback('+', function(k, r) A(k, r, W.IsGetFreeUnlocked(k)) end)
for _, m in ipairs({'garbage', '|Y|', ' 999 |Y|', '8031|Y|a|b', '8042|N|0', '8041|N|7', '4|Y|', '4|N|', '4|O|'}) do W.Native_Callback(m) end
return table.concat(got, '|')"));
        Host.Step(0.1f);
        // The '|' survives inside the param 'a|b', and the two callbacks for the same action take
        // the first two answers in turn, Y and then N.
        Assert.Equal("true|a|b 1 true|7|4 Y|then N", L("return table.concat(got, '|')"));
        Assert.Contains("malformed native answer '|Y|'", Output);
    }
}
