// Stand-in for DOTween's shortcut extensions (DG.Tweening.DOTweenModuleUI, DOTweenModuleAudio, ShortcutExtensions; the DOTween plug-in is not here): tweens on Unity components' values.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

namespace DG.Tweening
{
    /// <summary>
    /// The tweens made here move linearly from start to end, unlike DOTween's, which use its
    /// default ease (OutQuad unless set otherwise).
    /// </summary>
    public static class DOTweenModuleUI
    {
        public static TweenerCore<Vector2, Vector2, VectorOptions> DOFlexibleSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
            => DOTween.To(target, () => new Vector2(target.flexibleWidth, target.flexibleHeight), x => { target.flexibleWidth = x.x; target.flexibleHeight = x.y; }, endValue, duration, Interpolate.Vector2)
                .SetPlugOptions(t => t.plugOptions.snapping = snapping);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOMinSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
            => DOTween.To(target, () => new Vector2(target.minWidth, target.minHeight), x => { target.minWidth = x.x; target.minHeight = x.y; }, endValue, duration, Interpolate.Vector2)
                .SetPlugOptions(t => t.plugOptions.snapping = snapping);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOPreferredSize(this LayoutElement target, Vector2 endValue, float duration, bool snapping = false)
            => DOTween.To(target, () => new Vector2(target.preferredWidth, target.preferredHeight), x => { target.preferredWidth = x.x; target.preferredHeight = x.y; }, endValue, duration, Interpolate.Vector2)
                .SetPlugOptions(t => t.plugOptions.snapping = snapping);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Outline target, Color endValue, float duration)
            => DOTween.To(target, () => target.effectColor, x => target.effectColor = x, endValue, duration, Interpolate.Color);

        public static TweenerCore<Color, Color, ColorOptions> DOFade(this Outline target, float endValue, float duration)
            => DOTween.To(target, () => target.effectColor, x => target.effectColor = x, new Color(0, 0, 0, endValue), duration, Interpolate.Color)
                .SetPlugOptions(t => t.plugOptions.alphaOnly = true);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOScale(this Outline target, Vector2 endValue, float duration)
            => DOTween.To(target, () => target.effectDistance, x => target.effectDistance = x, endValue, duration, Interpolate.Vector2);
    }

    public static class DOTweenModuleAudio
    {
        public static TweenerCore<float, float, FloatOptions> DOFade(this AudioSource target, float endValue, float duration)
            => DOTween.To(target, () => target.volume, x => target.volume = x, Math.Clamp(endValue, 0f, 1f), duration, Interpolate.Float);

        public static TweenerCore<float, float, FloatOptions> DOPitch(this AudioSource target, float endValue, float duration)
            => DOTween.To(target, () => target.pitch, x => target.pitch = x, endValue, duration, Interpolate.Float);

        public static TweenerCore<float, float, FloatOptions> DOSetFloat(this AudioMixer target, string floatName, float endValue, float duration)
            => DOTween.To(target, () => { float value; target.GetFloat(floatName, out value); return value; }, x => target.SetFloat(floatName, x), endValue, duration, Interpolate.Float);

        // The controls below act on every tween whose target is the mixer and answer how many they touched.
        public static int DOComplete(this AudioMixer target, bool withCallbacks = false) { return DOTween.Count(target, t => t.Complete(withCallbacks)); }

        public static int DOKill(this AudioMixer target, bool complete = false)
        {
            return DOTween.Count(target, t => { if (complete) t.Complete(true); DOTween.Kill(t); return true; });
        }

        public static int DOFlip(this AudioMixer target) { return DOTween.Count(target, t => t.Flip()); }

        public static int DOGoto(this AudioMixer target, float to, bool andPlay = false) { return DOTween.Count(target, t => t.Goto(to, andPlay)); }

        public static int DOPause(this AudioMixer target) { return DOTween.Count(target, t => t.Pause()); }

        public static int DOPlay(this AudioMixer target) { return DOTween.Count(target, t => t.Play(t.isBackwards)); }

        public static int DOPlayBackwards(this AudioMixer target) { return DOTween.Count(target, t => t.Play(true)); }

        public static int DOPlayForward(this AudioMixer target) { return DOTween.Count(target, t => t.Play(false)); }

        public static int DORestart(this AudioMixer target) { return DOTween.Count(target, t => t.Restart()); }

        public static int DORewind(this AudioMixer target) { return DOTween.Count(target, t => t.Rewind()); }

        public static int DOSmoothRewind(this AudioMixer target) { return DOTween.Count(target, t => t.SmoothRewind()); }

        public static int DOTogglePause(this AudioMixer target) { return DOTween.Count(target, t => t.isPlaying ? t.Pause() : t.Play(t.isBackwards)); }
    }

    public static class ShortcutExtensions
    {
        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Light target, Color endValue, float duration)
            => DOTween.To(target, () => target.color, x => target.color = x, endValue, duration, Interpolate.Color);

        public static TweenerCore<float, float, FloatOptions> DOIntensity(this Light target, float endValue, float duration)
            => DOTween.To(target, () => target.intensity, x => target.intensity = x, endValue, duration, Interpolate.Float);

        public static TweenerCore<float, float, FloatOptions> DOShadowStrength(this Light target, float endValue, float duration)
            => DOTween.To(target, () => target.shadowStrength, x => target.shadowStrength = x, endValue, duration, Interpolate.Float);

        // Blendable: the tween moves a change from zero to (end - current) and adds each step's difference, so several such tweens add up.
        public static Tweener DOBlendableColor(this Light target, Color endValue, float duration)
        {
            Color current = target.color;
            Color applied = new Color(0, 0, 0, 0);
            Color change = new Color(endValue.r - current.r, endValue.g - current.g, endValue.b - current.b, endValue.a - current.a);
            return DOTween.To(target, () => applied, x =>
            {
                Color c = target.color;
                target.color = new Color(c.r + x.r - applied.r, c.g + x.g - applied.g, c.b + x.b - applied.b, c.a + x.a - applied.a);
                applied = x;
            }, change, duration, Interpolate.Color);
        }

        public static Tweener DOColor(this LineRenderer target, Color2 startValue, Color2 endValue, float duration)
            => DOTween.To(target, () => startValue, x => { target.startColor = x.ca; target.endColor = x.cb; }, endValue, duration, Interpolate.Color2);
    }
}
