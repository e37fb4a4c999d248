// Stand-in for the Spine runtime's data and pose types (namespace Spine; the Spine plug-in is not here): skeleton data, skins, slots, attachments, animations and track entries.
using System;
using System.Collections.Generic;

namespace Spine
{
    // Bit 0: rotation not inherited, bit 1: scale not inherited, bit 2: reflection not inherited.
    [Flags]
    public enum TransformMode
    {
        Normal = 0,
        NoRotationOrReflection = 1 | 4,
        NoScale = 2,
        NoScaleOrReflection = 2 | 4,
        OnlyTranslation = 1 | 2 | 4
    }

    public abstract class Attachment
    {
        public string Name { get; private set; }

        protected Attachment(string name) { Name = name; }

        public override string ToString() { return Name; }
    }

    public abstract class VertexAttachment : Attachment
    {
        // Bone indices of weighted vertices; null when the vertices are not weighted.
        public int[] Bones { get; set; }
        public float[] Vertices { get; set; }

        protected VertexAttachment(string name) : base(name) { }
    }

    // Attachments that draw something (a region or a mesh).
    public interface IHasRendererObject
    {
    }

    public class RegionAttachment : Attachment, IHasRendererObject
    {
        public RegionAttachment(string name) : base(name) { }
    }

    public class MeshAttachment : VertexAttachment, IHasRendererObject
    {
        public MeshAttachment(string name) : base(name) { }
    }

    public class BoundingBoxAttachment : VertexAttachment
    {
        public BoundingBoxAttachment(string name) : base(name) { }
    }

    public class SlotData
    {
        public int Index { get; private set; }
        public string Name { get; private set; }
        public string AttachmentName { get; set; }

        public SlotData(int index, string name)
        {
            Index = index;
            Name = name;
        }
    }

    public class Skin
    {
        readonly Dictionary<KeyValuePair<int, string>, Attachment> attachments = new Dictionary<KeyValuePair<int, string>, Attachment>();

        public string Name { get; private set; }

        public Skin(string name) { Name = name; }

        public void AddAttachment(int slotIndex, string name, Attachment attachment)
        {
            attachments[new KeyValuePair<int, string>(slotIndex, name)] = attachment;
        }

        public Attachment GetAttachment(int slotIndex, string name)
        {
            Attachment attachment;
            attachments.TryGetValue(new KeyValuePair<int, string>(slotIndex, name), out attachment);
            return attachment;
        }

        public void FindNamesForSlot(int slotIndex, List<string> names)
        {
            foreach (KeyValuePair<int, string> key in attachments.Keys) if (key.Key == slotIndex) names.Add(key.Value);
        }

        public void FindAttachmentsForSlot(int slotIndex, List<Attachment> found)
        {
            foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> e in attachments) if (e.Key.Key == slotIndex) found.Add(e.Value);
        }

        // On a skin change, slots showing an attachment of the old skin get this skin's attachment of the same name.
        internal void AttachAll(Skeleton skeleton, Skin oldSkin)
        {
            foreach (KeyValuePair<KeyValuePair<int, string>, Attachment> e in oldSkin.attachments)
            {
                Slot slot = skeleton.Slots[e.Key.Key];
                if (slot.Attachment != e.Value) continue;
                Attachment attachment = GetAttachment(e.Key.Key, e.Key.Value);
                if (attachment != null) slot.Attachment = attachment;
            }
        }

        public override string ToString() { return Name; }
    }

    public class SkeletonData
    {
        public List<SlotData> Slots { get; } = new List<SlotData>();
        public List<Skin> Skins { get; } = new List<Skin>();
        public Skin DefaultSkin { get; set; }
        public List<Animation> Animations { get; } = new List<Animation>();

        public int FindSlotIndex(string slotName)
        {
            for (int i = 0; i < Slots.Count; i++) if (Slots[i].Name == slotName) return i;
            return -1;
        }

        public Skin FindSkin(string skinName)
        {
            foreach (Skin skin in Skins) if (skin.Name == skinName) return skin;
            return null;
        }

        public Animation FindAnimation(string animationName)
        {
            foreach (Animation animation in Animations) if (animation.Name == animationName) return animation;
            return null;
        }
    }

    public class Slot
    {
        public SlotData Data { get; private set; }
        public Skeleton Skeleton { get; private set; }
        public Attachment Attachment { get; set; }

        public Slot(SlotData data, Skeleton skeleton)
        {
            Data = data;
            Skeleton = skeleton;
            SetToSetupPose();
        }

        public void SetToSetupPose()
        {
            Attachment = Data.AttachmentName == null ? null : Skeleton.GetAttachment(Data.Index, Data.AttachmentName);
        }

        public override string ToString() { return Data.Name; }
    }

    public class Skeleton
    {
        public SkeletonData Data { get; private set; }
        public List<Slot> Slots { get; } = new List<Slot>();
        public List<Slot> DrawOrder { get; } = new List<Slot>();
        public Skin Skin { get; private set; }

        public Skeleton(SkeletonData data)
        {
            Data = data;
            foreach (SlotData slotData in data.Slots) Slots.Add(new Slot(slotData, this));
            DrawOrder.AddRange(Slots);
        }

        public Slot FindSlot(string slotName)
        {
            foreach (Slot slot in Slots) if (slot.Data.Name == slotName) return slot;
            return null;
        }

        // The attachment of that name for the slot: from the skin first, then from the data's default skin.
        public Attachment GetAttachment(int slotIndex, string attachmentName)
        {
            Attachment attachment = Skin == null ? null : Skin.GetAttachment(slotIndex, attachmentName);
            if (attachment == null && Data.DefaultSkin != null) attachment = Data.DefaultSkin.GetAttachment(slotIndex, attachmentName);
            return attachment;
        }

        public void SetSkin(string skinName)
        {
            Skin skin = Data.FindSkin(skinName);
            if (skin == null) throw new ArgumentException("Skin not found: " + skinName, "skinName");
            SetSkin(skin);
        }

        public void SetSkin(Skin newSkin)
        {
            if (newSkin == Skin) return;
            if (newSkin != null)
            {
                if (Skin != null) newSkin.AttachAll(this, Skin);
                else
                    foreach (Slot slot in Slots)
                    {
                        if (slot.Data.AttachmentName == null) continue;
                        Attachment attachment = newSkin.GetAttachment(slot.Data.Index, slot.Data.AttachmentName);
                        if (attachment != null) slot.Attachment = attachment;
                    }
            }
            Skin = newSkin;
        }

        public void SetSlotsToSetupPose()
        {
            DrawOrder.Clear();
            DrawOrder.AddRange(Slots);
            foreach (Slot slot in Slots) slot.SetToSetupPose();
        }

        public void SetToSetupPose() { SetSlotsToSetupPose(); }
    }

    public abstract class Timeline
    {
        // Poses the skeleton at that time; toSetupPose puts the keyed items back to their setup pose instead.
        public abstract void Apply(Skeleton skeleton, float time, bool toSetupPose);
    }

    // Keys a slot's attachment (null name: none) at frame times.
    public class AttachmentTimeline : Timeline
    {
        public int SlotIndex { get; private set; }
        public float[] Frames { get; private set; }
        public string[] AttachmentNames { get; private set; }

        public AttachmentTimeline(int slotIndex, float[] frames, string[] attachmentNames)
        {
            SlotIndex = slotIndex;
            Frames = frames;
            AttachmentNames = attachmentNames;
        }

        public override void Apply(Skeleton skeleton, float time, bool toSetupPose)
        {
            Slot slot = skeleton.Slots[SlotIndex];
            if (toSetupPose || Frames.Length == 0 || time < Frames[0])
            {
                slot.SetToSetupPose();
                return;
            }
            int frame = 0;
            while (frame + 1 < Frames.Length && Frames[frame + 1] <= time) frame++;
            string name = AttachmentNames[frame];
            slot.Attachment = name == null ? null : skeleton.GetAttachment(SlotIndex, name);
        }
    }

    public class Animation
    {
        public string Name { get; private set; }
        public List<Timeline> Timelines { get; private set; }
        public float Duration { get; set; }

        public Animation(string name, List<Timeline> timelines, float duration)
        {
            Name = name;
            Timelines = timelines;
            Duration = duration;
        }

        public void Apply(Skeleton skeleton, float time, bool loop)
        {
            if (loop && Duration != 0) time %= Duration;
            foreach (Timeline timeline in Timelines) timeline.Apply(skeleton, time, false);
        }

        public override string ToString() { return Name; }
    }

    public class TrackEntry
    {
        public Animation Animation { get; set; }
        // -1 keeps the entry queued after this one waiting for its turn; 0 or more lets it start at once.
        internal float nextTrackLast = -1;

        public float NextTrackLast { get { return nextTrackLast; } }
    }
}
