// Stand-in for spine-unity's Spine.SkeletonExtensions (the Spine plug-in is not here): small pose and skin helpers.
using System;
using System.Collections.Generic;

namespace Spine
{
    public static class SkeletonExtensions
    {
        public static bool IsWeighted(this VertexAttachment va)
        {
            return va.Bones != null && va.Bones.Length > 0;
        }

        public static bool IsRenderable(this Attachment a)
        {
            return a is IHasRendererObject;
        }

        public static bool InheritsRotation(this TransformMode mode)
        {
            return ((int)mode & 1) == 0;
        }

        public static bool InheritsScale(this TransformMode mode)
        {
            return ((int)mode & 2) == 0;
        }

        public static void SetDrawOrderToSetupPose(this Skeleton skeleton)
        {
            skeleton.DrawOrder.Clear();
            skeleton.DrawOrder.AddRange(skeleton.Slots);
        }

        public static void SetSlotAttachmentsToSetupPose(this Skeleton skeleton)
        {
            for (int i = 0; i < skeleton.Slots.Count; i++) skeleton.SetSlotAttachmentToSetupPose(i);
        }

        public static void SetSlotAttachmentToSetupPose(this Skeleton skeleton, int slotIndex)
        {
            skeleton.Slots[slotIndex].SetToSetupPose();
        }

        public static void PoseWithAnimation(this Skeleton skeleton, string animationName, float time, bool loop = false)
        {
            Animation animation = skeleton.Data.FindAnimation(animationName);
            if (animation == null) return;
            animation.Apply(skeleton, time, loop);
        }

        public static void PoseSkeleton(this Animation animation, Skeleton skeleton, float time, bool loop = false)
        {
            animation.Apply(skeleton, time, loop);
        }

        public static void SetKeyedItemsToSetupPose(this Animation animation, Skeleton skeleton)
        {
            foreach (Timeline timeline in animation.Timelines) timeline.Apply(skeleton, 0, true);
        }

        public static void AllowImmediateQueue(this TrackEntry trackEntry)
        {
            if (trackEntry.nextTrackLast < 0) trackEntry.nextTrackLast = 0;
        }

        public static void FindNamesForSlot(this Skin skin, string slotName, SkeletonData skeletonData, List<string> results)
        {
            if (skin == null) throw new ArgumentNullException("skin");
            if (results == null) throw new ArgumentNullException("results");
            int slotIndex = skeletonData.FindSlotIndex(slotName);
            foreach ((int slot, string name) key in skin.attachments.Keys) if (key.slot == slotIndex) results.Add(key.name);
        }

        public static void FindAttachmentsForSlot(this Skin skin, string slotName, SkeletonData skeletonData, List<Attachment> results)
        {
            if (skin == null) throw new ArgumentNullException("skin");
            if (results == null) throw new ArgumentNullException("results");
            int slotIndex = skeletonData.FindSlotIndex(slotName);
            foreach (KeyValuePair<(int slot, string name), Attachment> e in skin.attachments) if (e.Key.slot == slotIndex) results.Add(e.Value);
        }
    }
}
