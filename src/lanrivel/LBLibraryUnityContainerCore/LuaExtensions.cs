using System.Collections.Generic;
using UnityEngine;

namespace LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour
{
    public static class LuaExtensions
    {
        // The Texture2Ds of the list, in order; other objects and destroyed ones are left out.
        public static Texture2D[] ToTextureArray(this List<Object> objects)
        {
            List<Texture2D> textures = new List<Texture2D>();
            if (objects == null) return textures.ToArray();
            foreach (Object o in objects)
            {
                Texture2D texture = o as Texture2D;
                if (texture != null) textures.Add(texture);
            }
            return textures.ToArray();
        }
    }
}
