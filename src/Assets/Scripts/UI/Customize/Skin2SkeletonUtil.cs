/*
 * Rebinds skinned meshes from a newly created skin object onto an existing skeleton by matching
 * transform names. Renderers are first moved out of the skin object, and their bones, root bone
 * and any spring colliders and spring bones are swapped for the same-named transforms under
 * bonesRoot. The skin object is then destroyed. Skin2Skeleton handles only the first renderer
 * found, and Skin2SkeletonMoreThanOne handles every renderer and gathers them under a new
 * container.
 */
using UnityEngine;
using System.Collections.Generic;

public class Skin2SkeletonUtil
{
    /// <summary>
    /// The renderer is moved to newSkinObject's parent before the final Destroy, so it outlives the
    /// object it came from.
    /// </summary>
    public static SkinnedMeshRenderer Skin2Skeleton(GameObject newSkinObject, Transform bonesRoot)
    {
        // When bonesRoot is null, newBones stays empty: the bones array becomes empty and the root
        // bone is left unchanged.
        Transform[] newBones = new Transform[0];
        if (bonesRoot != null)
            newBones = bonesRoot.GetComponentsInChildren<Transform>();
        TORVILOR.SpringSkeleton spring;
        SkinnedMeshRenderer renderer = newSkinObject.GetComponentInChildren<SkinnedMeshRenderer>();
        spring = renderer.GetComponent<TORVILOR.SpringSkeleton>();
        renderer.transform.parent = newSkinObject.transform.parent;
        List<Transform> bones = new List<Transform>(renderer.bones.Length);

        // For each old bone, the first transform with the same name in hierarchy order is taken; a
        // bone with no match is left out, so the new array can be shorter than the old one and
        // later entries move down.
        foreach (Transform t in renderer.bones)
            foreach (Transform n in newBones)
                if (t.name == n.name)
                {
                    bones.Add(n);
                    break;
                }
        renderer.bones = bones.ToArray();
        // If no transform carries the root bone's name, rootBone keeps pointing into
        // newSkinObject's hierarchy.
        foreach (Transform t in newBones)
            if (t.name == renderer.rootBone.name)
            {
                renderer.rootBone = t;
                break;
            }

        // Spring colliders and spring bones are retargeted by the same name matching, and each
        // rebound bone has FixTransform cleared.
        if (spring)
        {
            foreach (TORVILOR.SpringCollider collider in spring.SpringColliders)
                foreach (Transform t in newBones)
                    if (collider.transform.name == t.name)
                    {
                        collider.transform = t;
                        break;
                    }

            foreach (TORVILOR.SpringBone bone in spring.SpringBones)
                foreach (Transform t in newBones)
                    if (bone.transform.name == t.name)
                    {
                        bone.transform = t;
                        bone.FixTransform = null;
                        break;
                    }
        }

        //生成的role
        Object.Destroy(newSkinObject);
        // Object.Destroy runs at the end of the frame, and the renderer was reparented beforehand,
        // so it is not destroyed with the object.
        return renderer;
    }

    public static GameObject Skin2SkeletonMoreThanOne(GameObject newSkinObject, Transform bonesRoot)
    {
        Transform[] newBones = new Transform[0];
        if (bonesRoot != null)
            newBones = bonesRoot.GetComponentsInChildren<Transform>();

        // A new empty object under the same parent collects every renderer and is returned in
        // place of the destroyed skin object.
        GameObject targetObj = new GameObject();
        targetObj.transform.parent = newSkinObject.transform.parent;
        SkinnedMeshRenderer[] smrArr = newSkinObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        foreach (SkinnedMeshRenderer renderer in smrArr)
        {
            TORVILOR.SpringSkeleton spring;
            spring = renderer.GetComponent<TORVILOR.SpringSkeleton>();
            renderer.transform.parent = targetObj.transform;
            List<Transform> bones = new List<Transform>(renderer.bones.Length);

            foreach (Transform t in renderer.bones)
                foreach (Transform n in newBones)
                    if (t.name == n.name)
                    {
                        bones.Add(n);
                        break;
                    }
            renderer.bones = bones.ToArray();
            foreach (Transform t in newBones)
                if (t.name == renderer.rootBone.name)
                {
                    renderer.rootBone = t;
                    break;
                }

            if (spring)
            {
                foreach (TORVILOR.SpringCollider collider in spring.SpringColliders)
                    foreach (Transform t in newBones)
                        if (collider.transform.name == t.name)
                        {
                            collider.transform = t;
                            break;
                        }

                foreach (TORVILOR.SpringBone bone in spring.SpringBones)
                    foreach (Transform t in newBones)
                        if (bone.transform.name == t.name)
                        {
                            bone.transform = t;
                            bone.FixTransform = null;
                            break;
                        }
            }
        }

        //生成的role
        Object.Destroy(newSkinObject);
        return targetObj;
    }
}
