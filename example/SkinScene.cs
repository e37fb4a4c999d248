using System.Collections.Generic;
using UnityEngine;
using TORVILOR;

// The `skin` scene, skins to re-skin onto a skeleton: bones "Skeleton"/Root/Hip/Spine/Head and, under "Role", skin objects "Skin" (renderer "Body")
// and "SkinMany" ("Body", "Hair") whose renderers and SpringSkeletons point at their own bone copies (plus "Tail").
public static class SkinScene
{
    public static void Build(string[] args)
    {
        Chain(new GameObject("Skeleton").transform, "Root", "Hip", "Spine", "Head");
        Transform role = new GameObject("Role").transform;
        Skin(role, "Skin", "Body");
        Skin(role, "SkinMany", "Body", "Hair");
        Runner.RunFrames(1);
    }

    static void Skin(Transform role, string name, params string[] renderers)
    {
        Transform skin = new GameObject(name).transform;
        skin.SetParent(role, false);
        Transform[] bones = Chain(skin, "Root", "Hip", "Spine", "Head", "Tail");
        foreach (string r in renderers)
        {
            GameObject go = new GameObject(r, typeof(SkinnedMeshRenderer), typeof(SpringSkeleton));
            go.transform.SetParent(skin, false);
            SkinnedMeshRenderer smr = go.GetComponent<SkinnedMeshRenderer>();
            smr.bones = bones;
            smr.rootBone = bones[0];
            SpringSkeleton spring = go.GetComponent<SpringSkeleton>();
            spring.SpringColliders = new[] { new SpringCollider { transform = bones[3] } };
            spring.SpringBones = new[] { new SpringBone { transform = bones[2], FixTransform = bones[1] } };
        }
    }

    // Each name a child of the one before, the first under parent.
    static Transform[] Chain(Transform parent, params string[] names)
    {
        List<Transform> list = new List<Transform>();
        foreach (string n in names)
        {
            Transform t = new GameObject(n).transform;
            t.SetParent(parent, false);
            list.Add(parent = t);
        }
        return list.ToArray();
    }
}
