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
        internal bool active = true, isPlaying = true, isBackwards, isComplete, started;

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
            if (!isBackwards && position >= duration)
            {
                isComplete = true;
                isPlaying = false;
                DOTween.Kill(this);
            }
            else if (isBackwards && position <= 0) isPlaying = false;
        }

        // The target-wide controls; each answers whether it touched this tween.
        internal bool Complete(bool withCallbacks)
        {
            if (isComplete) return false;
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

        internal bool Play()
        {
            if (isPlaying || (isBackwards ? position <= 0 : isComplete)) return false;
            isPlaying = true;
            return true;
        }

        internal bool PlayBackwards()
        {
            if ((isBackwards && isPlaying) || position <= 0) return false;
            isBackwards = true;
            isPlaying = true;
            return true;
        }

        internal bool PlayForward()
        {
            if ((!isBackwards && isPlaying) || isComplete) return false;
            isBackwards = false;
            isPlaying = true;
            return true;
        }

        internal bool Restart()
        {
            elapsedDelay = 0;
            isBackwards = false;
            position = 0;
            if (started) Apply(false);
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
            isBackwards = true;
            isPlaying = true;
            return true;
        }

        internal bool TogglePause() { return isPlaying ? Pause() : Play(); }
    }

    public abstract class Tweener : Tween
    {
    }

    public sealed class Sequence : Tween
    {
        readonly List<KeyValuePair<float, TweenCallback>> callbacks = new List<KeyValuePair<float, TweenCallback>>();
        int fired;

        internal void AddCallback(TweenCallback callback)
        {
            callbacks.Add(new KeyValuePair<float, TweenCallback>(duration, callback));
        }

        internal override void Apply(bool withCallbacks)
        {
            while (fired < callbacks.Count && callbacks[fired].Key <= position)
            {
                TweenCallback callback = callbacks[fired++].Value;
                if (withCallbacks && callback != null) callback();
            }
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
