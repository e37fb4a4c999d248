/*
 * Drives each scene's simulation. Frames advance through Host.Step at a fixed step, and Lua runs
 * in the game's shared LuaEnv. RunLine parses each standard-input line into a verb and arguments
 * that set input, invoke UI or run Lua, then advances one or two frames so the game can react. A
 * failing line is printed instead of thrown, so one bad action does not end the input loop.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using XLua;

// The host loop shared by every scene: frames, the game's LuaEnv, and the standard-input actions.
public static class Runner
{
    /// <summary>
    /// A fixed 30 frames per second. Each frame passes exactly this delta to Host.Step, so game
    /// time depends only on the frame count.
    /// </summary>
    public const float FrameTime = 1f / 30f;
    public const float IdleCapSeconds = 300f;
    public const string ActionHelp = "lua CODE | wait SECONDS | key KEY | mouse X Y | click NAME | slider NAME VALUE | drag DX";

    public static LuaEnv Lua => XLuaManager.Instance.GetLuaEnv();

    public static void RunFile(string path) => RunLua(File.ReadAllText(path), "@" + path);

    // Runs Lua code; a Lua error is printed and the host goes on.
    public static void RunLua(string code, string chunkName = "lua")
    {
        // Only a LuaException is caught here. Any other exception reaches the caller, and
        // RunLine's outer catch prints it.
        try { Lua.DoString(code, chunkName); }
        catch (LuaException e) { Console.WriteLine("Lua error: " + e.Message); }
    }

    public static void RunFrames(int count)
    {
        for (int i = 0; i < count; i++) Host.Step(FrameTime);
    }

    public static void RunFor(float seconds)
    {
        // Converts seconds to a frame count, rounded up, with a minimum of one frame. For example,
        // 1 second gives 30 frames, 0.05 gives 2, and 0 gives 1. The 1e-4 absorbs float error so a
        // quotient just above a whole number, like 30.000002, does not round up to 31.
        RunFrames(Math.Max(1, (int)Math.Ceiling(seconds / FrameTime - 1e-4)));
    }

    // Frames until no coroutine, delayed destroy or playing tween is left (at least a few frames, at most IdleCapSeconds of game time).
    public static void RunUntilIdle()
    {
        // The deadline is taken before the first 5 frames, so those frames count toward the
        // 300-second cap.
        float end = Time.time + IdleCapSeconds;
        RunFrames(5);
        while (Busy() && Time.time < end) RunFrames(1);
    }

    static bool Busy()
    {
        return DG.Tweening.DOTween.TotalPlayingTweens() > 0 || Host.busy;
    }

    public static void ReadActions(TextReader input)
    {
        string line;
        while ((line = input.ReadLine()) != null) RunLine(line);
    }

    public static void RunLine(string line)
    {
        line = line.Trim();
        // Blank lines and lines starting with # are skipped, so input files can hold comments.
        if (line.Length == 0 || line.StartsWith("#")) return;
        int sp = line.IndexOf(' ');
        string verb = sp < 0 ? line : line.Substring(0, sp);
        string rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
        // Splitting on a null separator splits on any whitespace. The lua verb instead uses rest
        // whole, so spacing inside its code is preserved.
        string[] parts = rest.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            switch (verb)
            {
                case "lua":
                    RunLua(rest);
                    RunFrames(1);
                    break;
                case "wait":
                    RunFor(Number(parts, 0));
                    break;
                case "key":
                    // Key names are matched case-insensitively, so "key space" presses
                    // KeyCode.Space.
                    KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), rest, true);
                    Press(down => Input.SetKey(key, down));
                    break;
                case "mouse":
                    Input.mousePosition = new Vector3(Number(parts, 0), Number(parts, 1), 0f);
                    Press(down => Input.SetMouseButton(0, down));
                    break;
                case "click":
                    Find<Button>(rest).onClick.Invoke();
                    RunFrames(1);
                    break;
                case "slider":
                    // The last token is the value and the tokens before it form the name. "slider
                    // Brush Size 0.3" sets "Brush Size" to 0.3. With fewer than two tokens, Number
                    // throws and the action fails.
                    float value = Number(parts, Math.Max(1, parts.Length - 1));
                    Find<Slider>(string.Join(" ", parts.Take(parts.Length - 1))).value = value;
                    RunFrames(1);
                    break;
                case "drag":
                    PointerEventData data = new PointerEventData(EventSystem.current) { delta = new Vector2(Number(parts, 0), 0f) };
                    // Sends a horizontal-only delta straight to every live drag handler, whatever
                    // the pointer position. The handler list is built before any handler runs.
                    foreach (IDragHandler h in UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().OfType<IDragHandler>().ToArray()) h.OnDrag(data);
                    RunFrames(1);
                    break;
                default:
                    Console.WriteLine("unknown action '" + verb + "'; actions: " + ActionHelp);
                    break;
            }
        }
        catch (Exception e)
        {
            // Catches any failure in the action, including parse errors and missing objects,
            // prints it, and lets input reading continue.
            Console.WriteLine("action failed: " + line + ": " + e.Message);
        }
    }

    // Down for one frame, up for the next.
    static void Press(Action<bool> set)
    {
        set(true);
        RunFrames(1);
        set(false);
        RunFrames(1);
    }

    static float Number(string[] parts, int i)
    {
        // Throws when the index is out of range. Parsing uses the invariant culture, so "0.5"
        // reads the same on every locale.
        if (i < 0 || i >= parts.Length) throw new ArgumentException("a number is missing");
        return float.Parse(parts[i], CultureInfo.InvariantCulture);
    }

    // The named object's component T: GameObject.Find first, else a search of all objects.
    static T Find<T>(string name) where T : Component
    {
        // GameObject.Find may return a same-named object that lacks T. In that case the search
        // falls back to every loaded T whose object has that exact name.
        GameObject go = GameObject.Find(name);
        T c = go != null ? go.GetComponent<T>() : null;
        if (c == null) c = UnityEngine.Object.FindObjectsOfType<T>().FirstOrDefault(x => x.gameObject.name == name);
        if (c == null) throw new ArgumentException("no " + typeof(T).Name + " named '" + name + "'");
        return c;
    }
}
