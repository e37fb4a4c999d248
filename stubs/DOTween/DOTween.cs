// Stand-in for DOTween's DG.Tweening.DOTween and Core.DOTweenComponent (the DOTween plug-in is not here): the live tweens and the hidden "[DOTween]" object whose Update advances them.
using System;
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();
        static DOTweenComponent updater;

        public static Sequence Sequence()
        {
            return Add(new Sequence(), null);
        }

        public static int TotalPlayingTweens()
        {
            Sync();
            int n = 0;
            foreach (Tween t in tweens) if (t.active && t.isPlaying) n++;
            return n;
        }

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return To(null, getter, setter, endValue, duration, Interpolate.Float);
        }

        // The shortcuts' tweens: target is the component whose value moves (what the target-wide controls look for).
        internal static TweenerCore<T, T, TOptions> To<T, TOptions>(object target, DOGetter<T> getter, DOSetter<T> setter, T endValue, float duration, Func<T, T, float, TOptions, T> interpolate) where TOptions : struct
        {
            return Add(new TweenerCore<T, T, TOptions>(getter, setter, endValue, duration, interpolate), target);
        }

        internal static T Add<T>(T tween, object target) where T : Tween
        {
            EnsureUpdater();
            tween.target = target;
            tweens.Add(tween);
            return tween;
        }

        internal static void Kill(Tween tween)
        {
            tween.active = false;
            tween.isPlaying = false;
            tweens.Remove(tween);
        }

        // Applies control to each live tween of target; answers how many it touched.
        internal static int Count(object target, Func<Tween, bool> control)
        {
            Sync();
            int n = 0;
            foreach (Tween t in tweens.ToArray()) if (t.active && target != null && ReferenceEquals(t.target, target) && control(t)) n++;
            return n;
        }

        /// <summary>
        /// This stub advances every tween only from DOTweenComponent.Update by Time.deltaTime.
        /// DOTween also offers a global DOTween.timeScale and late, fixed and manual update types,
        /// none of which exist here.
        /// </summary>
        internal static void Update(float deltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                try { t.Advance(deltaTime); }
                catch (Exception e)
                {
                    Debug.LogWarning("DOTween: a tween threw and was killed: " + e.Message);
                    Kill(t);
                }
            }
        }

        static void EnsureUpdater()
        {
            Sync();
            if ((object)updater != null) return;
            GameObject go = new GameObject("[DOTween]");
            go.hideFlags = HideFlags.HideAndDontSave;
            updater = go.AddComponent<DOTweenComponent>();
        }

        // The updater died with its world (e.g. UnityEngine.Host.Reset()): that world's tweens go with it.
        static void Sync()
        {
            if ((object)updater != null && updater == null)
            {
                updater = null;
                tweens.Clear();
            }
        }
    }

    // The value between start a and end b at fraction t, by kind of value (typed delegates, so DOTween.To can infer the option type).
    static class Interpolate
    {
        static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
        static float Snap(float v, bool snapping) { return snapping ? (float)Math.Round(v) : v; }

        internal static readonly Func<float, float, float, FloatOptions, float> Float = (a, b, t, o) => Lerp(a, b, t);

        internal static readonly Func<Vector2, Vector2, float, VectorOptions, Vector2> Vector2 = (a, b, t, o) =>
        {
            float x = o.axisConstraint == AxisConstraint.Y ? a.x : Snap(Lerp(a.x, b.x, t), o.snapping);
            float y = o.axisConstraint == AxisConstraint.X ? a.y : Snap(Lerp(a.y, b.y, t), o.snapping);
            return new Vector2(x, y);
        };

        internal static readonly Func<Color, Color, float, ColorOptions, Color> Color = (a, b, t, o) => o.alphaOnly
            ? new Color(a.r, a.g, a.b, Lerp(a.a, b.a, t))
            : new Color(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t));

        internal static readonly Func<Color2, Color2, float, ColorOptions, Color2> Color2 = (a, b, t, o) => new Color2(Color(a.ca, b.ca, t, o), Color(a.cb, b.cb, t, o));
    }
}

namespace DG.Tweening.Core
{
    public class DOTweenComponent : MonoBehaviour
    {
        void Update()
        {
            DOTween.Update(Time.deltaTime);
        }
    }
}
