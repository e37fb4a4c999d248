// Stand-in for DOTween's tweens (DG.Tweening.Tween, Tweener, Sequence, Core.TweenerCore; the DOTween plug-in is not here): values moved linearly from start to end over frames.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal object target;
        internal float delay, elapsedDelay, duration, position;
        internal bool active = true, isPlaying = true, isBackwards, started;

        internal virtual void Startup() { }
        internal abstract void Apply(bool withCallbacks);

        // One frame: the delay runs out first, then the position moves forward (or back when flipped).
        internal void Advance(float dt)
        {
            if (!active || !isPlaying) return;
            if (target is UnityEngine.Object o && o == null) { DOTween.Kill(this); return; }
            if (elapsedDelay < delay)
            {
                elapsedDelay += dt;
                if (elapsedDelay < delay) return;
                dt = elapsedDelay - delay;
                elapsedDelay = delay;
            }
            GotoPosition(position + (isBackwards ? -dt : dt), true);
        }

        internal void GotoPosition(float to, bool withCallbacks)
        {
            if (!started) { started = true; Startup(); }
            position = Math.Clamp(to, 0f, duration);
            Apply(withCallbacks);
            if (!isBackwards && position >= duration) DOTween.Kill(this);
            else if (isBackwards && position <= 0) isPlaying = false;
        }

        // The target-wide controls (on live tweens: a completed tween is killed); each answers whether it touched this tween.
        internal bool Complete(bool withCallbacks)
        {
            elapsedDelay = delay;
            isBackwards = false;
            GotoPosition(duration, withCallbacks);
            return true;
        }

        internal bool Flip() { isBackwards = !isBackwards; return true; }

        internal bool Goto(float to, bool andPlay)
        {
            elapsedDelay = delay;
            isPlaying = andPlay;
            GotoPosition(to, true);
            return true;
        }

        internal bool Pause()
        {
            if (!isPlaying) return false;
            isPlaying = false;
            return true;
        }

        // Plays on in that direction; false when it already does or stands at that end.
        internal bool Play(bool backwards)
        {
            if ((isPlaying && isBackwards == backwards) || (backwards && position <= 0)) return false;
            isBackwards = backwards;
            isPlaying = true;
            return true;
        }

        internal bool Restart()
        {
            Rewind();
            isPlaying = true;
            return true;
        }

        internal bool Rewind()
        {
            bool moved = position > 0 || elapsedDelay > 0 || isPlaying;
            position = 0;
            if (started) Apply(false);
            elapsedDelay = 0;
            isBackwards = false;
            isPlaying = false;
            return moved;
        }

        internal bool SmoothRewind()
        {
            if (position <= 0) return Rewind();
            Play(true);
            return true;
        }
    }

    public abstract class Tweener : Tween
    {
    }

    // Only callbacks are appended here, so the sequence lasts no time: it fires them once its delay is over.
    public sealed class Sequence : Tween
    {
        readonly List<TweenCallback> callbacks = new List<TweenCallback>();

        internal void AddCallback(TweenCallback callback) { callbacks.Add(callback); }

        internal override void Apply(bool withCallbacks)
        {
            if (withCallbacks) for (int i = 0; i < callbacks.Count; i++) callbacks[i]();
        }
    }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<T>();
    public delegate void DOSetter<T>(T pNewValue);

    public class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        public T2 startValue, endValue;
        public TPlugOptions plugOptions;
        public DOGetter<T1> getter;
        public DOSetter<T1> setter;
        internal bool isFrom;
        readonly Func<T2, T2, float, TPlugOptions, T1> interpolate;

        internal TweenerCore(DOGetter<T1> getter, DOSetter<T1> setter, T2 endValue, float duration, Func<T2, T2, float, TPlugOptions, T1> interpolate)
        {
            this.getter = getter;
            this.setter = setter;
            this.endValue = endValue;
            this.duration = duration;
            this.interpolate = interpolate;
        }

        // The start is read from the getter when the tween starts playing (after its delay); the tweens made here have T1 == T2.
        internal override void Startup()
        {
            if (!isFrom) startValue = (T2)(object)getter();
        }

        internal override void Apply(bool withCallbacks)
        {
            setter(interpolate(startValue, endValue, duration > 0 ? position / duration : 1f, plugOptions));
        }
    }
}
