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
            return Add(new TweenerCore<float, float, FloatOptions>(getter, setter, endValue, duration, Interpolate.Float), null);
        }

        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return Add(new TweenerCore<Vector2, Vector2, VectorOptions>(getter, setter, endValue, duration, Interpolate.Vector2), null);
        }

        public static TweenerCore<Vector3, Vector3, VectorOptions> To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return Add(new TweenerCore<Vector3, Vector3, VectorOptions>(getter, setter, endValue, duration, Interpolate.Vector3), null);
        }

        public static TweenerCore<Color, Color, ColorOptions> To(DOGetter<Color> getter, DOSetter<Color> setter, Color endValue, float duration)
        {
            return Add(new TweenerCore<Color, Color, ColorOptions>(getter, setter, endValue, duration, Interpolate.Color), null);
        }

        public static TweenerCore<Color2, Color2, ColorOptions> To(DOGetter<Color2> getter, DOSetter<Color2> setter, Color2 endValue, float duration)
        {
            return Add(new TweenerCore<Color2, Color2, ColorOptions>(getter, setter, endValue, duration, Interpolate.Color2), null);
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

        internal static List<Tween> TweensOf(object target)
        {
            Sync();
            List<Tween> found = new List<Tween>();
            foreach (Tween t in tweens) if (t.active && target != null && ReferenceEquals(t.target, target)) found.Add(t);
            return found;
        }

        internal static int Count(object target, Func<Tween, bool> control)
        {
            int n = 0;
            foreach (Tween t in TweensOf(target)) if (t.active && control(t)) n++;
            return n;
        }

        internal static void Update(float deltaTime)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (!t.active) continue;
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

    static class Interpolate
    {
        static float Lerp(float a, float b, float t) { return a + (b - a) * t; }
        static float Snap(float v, bool snapping) { return snapping ? (float)Math.Round(v) : v; }

        internal static float Float(float a, float b, float t, FloatOptions o) { return Snap(Lerp(a, b, t), o.snapping); }

        internal static Vector2 Vector2(Vector2 a, Vector2 b, float t, VectorOptions o)
        {
            float x = o.axisConstraint == AxisConstraint.Y ? a.x : Snap(Lerp(a.x, b.x, t), o.snapping);
            float y = o.axisConstraint == AxisConstraint.X ? a.y : Snap(Lerp(a.y, b.y, t), o.snapping);
            return new Vector2(x, y);
        }

        internal static Vector3 Vector3(Vector3 a, Vector3 b, float t, VectorOptions o)
        {
            AxisConstraint c = o.axisConstraint;
            float x = c != AxisConstraint.None && c != AxisConstraint.X ? a.x : Snap(Lerp(a.x, b.x, t), o.snapping);
            float y = c != AxisConstraint.None && c != AxisConstraint.Y ? a.y : Snap(Lerp(a.y, b.y, t), o.snapping);
            float z = c != AxisConstraint.None && c != AxisConstraint.Z ? a.z : Snap(Lerp(a.z, b.z, t), o.snapping);
            return new Vector3(x, y, z);
        }

        internal static Color Color(Color a, Color b, float t, ColorOptions o)
        {
            if (o.alphaOnly) return new Color(a.r, a.g, a.b, Lerp(a.a, b.a, t));
            return new Color(Lerp(a.r, b.r, t), Lerp(a.g, b.g, t), Lerp(a.b, b.b, t), Lerp(a.a, b.a, t));
        }

        internal static Color2 Color2(Color2 a, Color2 b, float t, ColorOptions o)
        {
            return new Color2(Color(a.ca, b.ca, t, o), Color(a.cb, b.cb, t, o));
        }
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
