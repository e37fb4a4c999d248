using System;
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ContainerCoreMain
{
    public static class Extensions
    {
        public static Texture2D[] ToTextureArray(this List<Object> objects)
        {
            return LBLibraryUnityContainerCore.ContainerCoreXLua.LuaBehaviour.LuaExtensions.ToTextureArray(objects);
        }

        // "Root/Child/Grandchild": the active object named Root, then each child by name (inactive ones too); null when any part is missing.
        public static Transform FindByHierarchyPath(this string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string[] names = path.Trim('/').Split('/');
            GameObject root = GameObject.Find(names[0]);
            if (root == null) return null;
            Transform current = root.transform;
            for (int i = 1; i < names.Length && current != null; i++) current = current.Find(names[i]);
            return current;
        }

        // The atlas pixels under rect (in pixels, from the bottom left) as a new width x height texture, sampled to the nearest pixel when the sizes differ.
        public static Texture2D CreateTextureFromAtlas(this Texture2D atlas, Rect rect, int width, int height)
        {
            Color[] source = atlas.GetPixels();
            Color[] pixels = new Color[width * height];
            for (int y = 0; y < height; y++)
            {
                int sy = Math.Clamp((int)Math.Floor(rect.y + (y + 0.5f) * rect.height / height), 0, atlas.height - 1);
                for (int x = 0; x < width; x++)
                {
                    int sx = Math.Clamp((int)Math.Floor(rect.x + (x + 0.5f) * rect.width / width), 0, atlas.width - 1);
                    pixels[y * width + x] = source[sy * atlas.width + sx];
                }
            }
            Texture2D texture = new Texture2D(width, height);
            texture.SetPixels(pixels);
            texture.Apply();
            return texture;
        }

        // The largest rect of the texture's aspect inside a maxWidth x maxHeight box less padding on every side, centred in the box or else at (padding, padding).
        public static Rect BestFit(this Texture texture, float maxWidth, float maxHeight, float padding, bool center)
        {
            if (texture == null || texture.width <= 0 || texture.height <= 0) return new Rect(padding, padding, 0, 0);
            float scale = Math.Max(0f, Math.Min((maxWidth - 2 * padding) / texture.width, (maxHeight - 2 * padding) / texture.height));
            float width = texture.width * scale;
            float height = texture.height * scale;
            float x = center ? (maxWidth - width) / 2 : padding;
            float y = center ? (maxHeight - height) / 2 : padding;
            return new Rect(x, y, width, height);
        }

        // Sets the skin by name and puts the slots back to the setup pose, so they show the new skin's attachments.
        public static void ChangeSkin(this SkeletonGraphic skeletonGraphic, string skinName)
        {
            if (skeletonGraphic == null || skeletonGraphic.Skeleton == null) return;
            skeletonGraphic.Skeleton.SetSkin(skinName);
            skeletonGraphic.Skeleton.SetSlotsToSetupPose();
        }
    }
}
