using System;
using System.Collections.Generic;
using System.Linq;

// dotnet run --project example -- <scene> [args]: builds the scene, runs its frames, then takes one action per line from standard input.
public static class Program
{
    // Scene builders by name; each takes the arguments after the scene name.
    public static readonly Dictionary<string, Action<string[]>> Scenes = new Dictionary<string, Action<string[]>>();

    static void RegisterScenes()
    {
        Scenes["lua"] = LuaScene.Build;
        Scenes["dipdye"] = DipDyeScene.Build;
        Scenes["spread"] = SpreadScene.Build;
        Scenes["nail"] = NailScene.Build;
        Scenes["skin"] = SkinScene.Build;
        Scenes["customize"] = CustomizeScene.Build;
        Scenes["atlas"] = AtlasScene.Build;
    }

    public static int Main(string[] args)
    {
        RegisterScenes();
        Action<string[]> build;
        if (args.Length == 0 || !Scenes.TryGetValue(args[0], out build))
        {
            Console.Error.WriteLine("usage: dotnet run --project example -- <" + string.Join("|", Scenes.Keys.OrderBy(k => k)) + "> [args]");
            Console.Error.WriteLine("then one action per line on standard input: " + Runner.ActionHelp);
            return 2;
        }
        build(args.Skip(1).ToArray());
        Runner.ReadActions(Console.In);
        return 0;
    }
}
