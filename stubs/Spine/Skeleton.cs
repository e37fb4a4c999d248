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
    }

    public abstract class VertexAttachment : Attachment
    {
        // Bone indices of weighted vertices; null when the vertices are not weighted.
        public int[] Bones { get; set; }

        protected VertexAttachment(string name) : base(name) { }
    }

    // Attachments that draw something.
    public interface IHasRendererObject
    {
    }

    public class MeshAttachment : VertexAttachment, IHasRendererObject
    {
        public MeshAttachment(string name) : base(name) { }
    }

    public class RegionAttachment : Attachment, IHasRendererObject
    {
        public RegionAttachment(string name) : base(name) { }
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
        internal readonly Dictionary<(int slot, string name), Attachment> attachments = new Dictionary<(int slot, string name), Attachment>();

        public string Name { get; private set; }

        public Skin(string name) { Name = name; }

        public void AddAttachment(int slotIndex, string name, Attachment attachment)
        {
            attachments[(slotIndex, name)] = attachment;
        }

        public Attachment GetAttachment(int slotIndex, string name)
        {
            return attachments.GetValueOrDefault((slotIndex, name));
        }

        // On a skin change, slots showing an attachment of the old skin get this skin's attachment of the same name.
        internal void AttachAll(Skeleton skeleton, Skin oldSkin)
        {
            foreach (KeyValuePair<(int slot, string name), Attachment> e in oldSkin.attachments)
            {
                Slot slot = skeleton.Slots[e.Key.slot];
                if (slot.Attachment != e.Value) continue;
                Attachment attachment = GetAttachment(e.Key.slot, e.Key.name);
                if (attachment != null) slot.Attachment = attachment;
            }
        }
    }

    public class SkeletonData
    {
        public List<SlotData> Slots { get; } = new List<SlotData>();
        public List<Skin> Skins { get; } = new List<Skin>();
        public Skin DefaultSkin { get; set; }
        public List<Animation> Animations { get; } = new List<Animation>();

        public int FindSlotIndex(string slotName)
        {
            return Slots.FindIndex(slot => slot.Name == slotName);
        }

        public Skin FindSkin(string skinName)
        {
            return Skins.Find(skin => skin.Name == skinName);
        }

        public Animation FindAnimation(string animationName)
        {
            return Animations.Find(animation => animation.Name == animationName);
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

        // The attachment of that name for the slot: from the skin first, then from the data's default skin.
        public Attachment GetAttachment(int slotIndex, string attachmentName)
        {
            Attachment attachment = Skin == null ? null : Skin.GetAttachment(slotIndex, attachmentName);
            if (attachment == null && Data.DefaultSkin != null) attachment = Data.DefaultSkin.GetAttachment(slotIndex, attachmentName);
            return attachment;
        }

        public void SetSkin(string skinName)
        {
            Skin newSkin = Data.FindSkin(skinName);
            if (newSkin == null) throw new ArgumentException("Skin not found: " + skinName, "skinName");
            if (newSkin == Skin) return;
            if (Skin != null) newSkin.AttachAll(this, Skin);
            else
                foreach (Slot slot in Slots)
                {
                    if (slot.Data.AttachmentName == null) continue;
                    Attachment attachment = newSkin.GetAttachment(slot.Data.Index, slot.Data.AttachmentName);
                    if (attachment != null) slot.Attachment = attachment;
                }
            Skin = newSkin;
        }

        public void SetSlotsToSetupPose()
        {
            this.SetDrawOrderToSetupPose();
            this.SetSlotAttachmentsToSetupPose();
        }
    }

    public abstract class Timeline
    {
        // Poses the skeleton at that time; toSetupPose puts the keyed items back to their setup pose instead.
        public abstract void Apply(Skeleton skeleton, float time, bool toSetupPose);
    }

    // Keys one slot's attachment: from each frame's time on, the slot shows that frame's attachment (none for a null name).
    public class AttachmentTimeline : Timeline
    {
        readonly int slotIndex;
        readonly float[] frames;
        readonly string[] attachmentNames;

        public AttachmentTimeline(int frameCount, int slotIndex)
        {
            this.slotIndex = slotIndex;
            frames = new float[frameCount];
            attachmentNames = new string[frameCount];
        }

        // Frames are set in time order.
        public void SetFrame(int frame, float time, string attachmentName)
        {
            frames[frame] = time;
            attachmentNames[frame] = attachmentName;
        }

        public override void Apply(Skeleton skeleton, float time, bool toSetupPose)
        {
            Slot slot = skeleton.Slots[slotIndex];
            if (toSetupPose)
            {
                slot.SetToSetupPose();
                return;
            }
            int frame = Array.FindLastIndex(frames, t => t <= time);
            if (frame < 0) return;
            slot.Attachment = attachmentNames[frame] == null ? null : skeleton.GetAttachment(slotIndex, attachmentNames[frame]);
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
    }

    public class TrackEntry
    {
        // -1 keeps the entry queued after this one waiting for its turn; 0 or more lets it start at once.
        internal float nextTrackLast = -1;

        public float NextTrackLast { get { return nextTrackLast; } }
    }
}
