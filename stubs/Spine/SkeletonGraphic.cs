// Stand-in for spine-unity's Spine.Unity.SkeletonGraphic (the Spine plug-in is not here): a UI component holding a Skeleton.
using Spine;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        /// <summary>
        /// Holds only what is assigned, so it stays null until set; in spine-unity the getter first
        /// initializes the skeleton from its data asset.
        /// </summary>
        public Skeleton Skeleton { get; set; }
    }
}
