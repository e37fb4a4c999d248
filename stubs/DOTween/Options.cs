// Stand-in for DOTween's option types (DG.Tweening.Plugins.Options structs, Color2, AxisConstraint, ScrambleMode; the DOTween plug-in is not here).
using UnityEngine;

namespace DG.Tweening
{
    public struct Color2
    {
        public Color ca, cb;

        public Color2(Color ca, Color cb)
        {
            this.ca = ca;
            this.cb = cb;
        }
    }

    public enum AxisConstraint
    {
        None = 0,
        X = 2,
        Y = 4,
        Z = 8,
        W = 16
    }

    public enum ScrambleMode
    {
        None,
        All,
        Uppercase,
        Lowercase,
        Numerals,
        Custom
    }
}

namespace DG.Tweening.Plugins.Options
{
    /// <summary>
    /// Empty in this stub, whereas DOTween's FloatOptions holds a snapping flag.
    /// </summary>
    public struct FloatOptions { }

    public struct VectorOptions
    {
        public AxisConstraint axisConstraint;
        public bool snapping;
    }

    public struct ColorOptions { public bool alphaOnly; }

    public struct QuaternionOptions { }

    public struct RectOptions { }

    public struct StringOptions { }

    public struct Vector3ArrayOptions { }
}
