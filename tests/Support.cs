using System;
using System.IO;
using AssetBundleBrowser.AssetBundlePacker;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, a fresh LuaEnv and stand-ins with nothing pending, and reads what the game printed.
public abstract class GameTest : IDisposable
{
    readonly StringWriter output = new StringWriter();
    readonly TextWriter console = Console.Out;

    protected GameTest()
    {
        // Reset runs before output is captured, so anything it prints stays out of Output.
        Reset();
        Console.SetOut(output);
    }

    static void Reset()
    {
        WJUtils.Reset();
        NativeBridge.Reset();
        IapStore.Reset();
        XLuaManager.Instance.Dispose();
        Host.Reset();
        ResourcesManager.Clear();
        PlayerPrefs.DeleteAll();
    }

    protected string Output => output.ToString();

    // Runs Lua in the game's LuaEnv and gives back its first result.
    protected static object Lua(string code)
    {
        object[] results = XLuaManager.Instance.GetLuaEnv().DoString(code, "test", null);
        // A chunk that returns nothing gives null.
        return results != null && results.Length > 0 ? results[0] : null;
    }

    public void Dispose()
    {
        // The console is restored before Reset, so what Reset prints goes to the real console, not
        // this test's output.
        Console.SetOut(console);
        Reset();
    }
}
