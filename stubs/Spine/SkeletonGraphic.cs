// Stand-in for spine-unity's Spine.Unity.SkeletonGraphic (the Spine plug-in is not here): a UI component holding a Skeleton.
using Spine;
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonGraphic : MonoBehaviour
    {
        public string initialSkinName;
        Skeleton skeleton;

        // Setting a skeleton applies initialSkinName when one is given.
        public Skeleton Skeleton
        {
            get { return skeleton; }
            set
            {
                skeleton = value;
                if (skeleton != null && !string.IsNullOrEmpty(initialSkinName)) skeleton.SetSkin(initialSkinName);
            }
        }
    }
}
