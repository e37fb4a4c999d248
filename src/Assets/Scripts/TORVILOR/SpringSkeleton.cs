/*
 * Serializable data holders for a spring skeleton: a component with arrays of colliders and bones
 * that only reference transforms. The arrays start empty, not null.
 */
using System;
using UnityEngine;

namespace TORVILOR
{
    public class SpringSkeleton : MonoBehaviour
    {
        public SpringCollider[] SpringColliders = new SpringCollider[0];
        public SpringBone[] SpringBones = new SpringBone[0];
    }

    [Serializable]
    public class SpringCollider
    {
        public Transform transform;
    }

    [Serializable]
    public class SpringBone
    {
        public Transform transform;
        public Transform FixTransform;
    }
}
