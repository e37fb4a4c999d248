using System;

// The `lua FILE` scene: an empty scene that runs FILE in XLuaManager's LuaEnv, then frames until its timers, coroutines and tweens are done.
public static class LuaScene
{
    public static void Build(string[] args)
    {
        if (args.Length < 1) throw new ArgumentException("usage: lua FILE");
        Runner.RunFile(args[0]);
        Runner.RunUntilIdle();
    }
}
