// Stand-in for the AssetBundlePacker plug-in's ResourcesManager and GameDownloader (the plug-in is not here): assets come from a table the host fills.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

namespace AssetBundleBrowser.AssetBundlePacker
{
    public static class ResourcesManager
    {
        static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static void Add(string path, Object asset)
        {
            assets[path] = asset;
        }

        public static void Clear()
        {
            assets.Clear();
        }

        public static Object LoadByRelativePath(string path)
        {
            return LoadByRelativePath(typeof(Object), path);
        }

        public static Object LoadByRelativePath(Type type, string path)
        {
            Object asset;
            if (path == null || !assets.TryGetValue(path, out asset) || asset == null)
            {
                Debug.LogError("ResourcesManager: no asset at " + path);
                return null;
            }
            if (type != null && !type.IsInstanceOfType(asset))
            {
                Debug.LogError("ResourcesManager: asset at " + path + " is a " + asset.GetType().Name + ", not a " + type.Name);
                return null;
            }
            return asset;
        }
    }

    public class GameDownloader
    {
    }
}
