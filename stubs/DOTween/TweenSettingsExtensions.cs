// Stand-in for DOTween's DG.Tweening.TweenSettingsExtensions (the DOTween plug-in is not here): delay, sequence callbacks, From and SetOptions.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace DG.Tweening
{
    public static class TweenSettingsExtensions
    {
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t == null || !t.active) return t;
            t.delay = delay;
            return t;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            if (s == null || !s.active || callback == null) return s;
            s.AddCallback(callback);
            return s;
        }

        // Turns the tween into a FROM tween: it runs from the current colour with the given alpha (added to the current one when relative) to the current colour.
        public static TweenerCore<Color, Color, ColorOptions> From(this TweenerCore<Color, Color, ColorOptions> t, float fromAlphaValue, bool setImmediately = true, bool isRelative = false)
        {
            if (t == null || !t.active) return t;
            Color current = t.getter();
            t.isFrom = true;
            t.endValue = current;
            t.startValue = new Color(current.r, current.g, current.b, isRelative ? current.a + fromAlphaValue : fromAlphaValue);
            if (setImmediately) t.setter(t.startValue);
            return t;
        }

        // Changes the options of a live tween.
        internal static TweenerCore<T1, T2, TOptions> SetPlugOptions<T1, T2, TOptions>(this TweenerCore<T1, T2, TOptions> t, Action<TweenerCore<T1, T2, TOptions>> set) where TOptions : struct
        {
            if (t != null && t.active) set(t);
            return t;
        }

        public static Tweener SetOptions(this TweenerCore<Color, Color, ColorOptions> t, bool alphaOnly)
            => t.SetPlugOptions(x => x.plugOptions.alphaOnly = alphaOnly);

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, bool snapping)
            => t.SetPlugOptions(x => x.plugOptions.snapping = snapping);

        public static Tweener SetOptions(this TweenerCore<Vector2, Vector2, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false)
            => t.SetPlugOptions(x => x.plugOptions = new VectorOptions { axisConstraint = axisConstraint, snapping = snapping });

        // Nothing here makes tweens of the kinds below (DOTween.To and the shortcuts make none), so there are no options to keep: each hands the tween back.
        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, bool snapping) => t;

        public static Tweener SetOptions(this TweenerCore<Vector4, Vector4, VectorOptions> t, AxisConstraint axisConstraint, bool snapping = false) => t;

        public static Tweener SetOptions(this TweenerCore<Quaternion, Vector3, QuaternionOptions> t, bool useShortest360Route = true) => t;

        public static Tweener SetOptions(this TweenerCore<Rect, Rect, RectOptions> t, bool snapping) => t;

        public static Tweener SetOptions(this TweenerCore<string, string, StringOptions> t, bool richTextEnabled, ScrambleMode scrambleMode = ScrambleMode.None, string scrambleChars = null) => t;

        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, bool snapping) => t;

        public static Tweener SetOptions(this TweenerCore<Vector3, Vector3[], Vector3ArrayOptions> t, AxisConstraint axisConstraint, bool snapping = false) => t;
    }
}
