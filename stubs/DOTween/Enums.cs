// Stands in for DOTween (Demigiant): the enums and callback delegates the game's files name.
namespace DG.Tweening
{
    public delegate void TweenCallback();

    public enum Ease
    {
        Unset, Linear,
        InSine, OutSine, InOutSine,
        InQuad, OutQuad, InOutQuad,
        InCubic, OutCubic, InOutCubic,
        InQuart, OutQuart, InOutQuart,
        InQuint, OutQuint, InOutQuint,
        InExpo, OutExpo, InOutExpo,
        InCirc, OutCirc, InOutCirc,
        InElastic, OutElastic, InOutElastic,
        InBack, OutBack, InOutBack,
        /// <summary>
        /// DOTween's Ease also has Flash, InFlash, OutFlash, InOutFlash and internal Zero and
        /// Custom entries, which this stub lacks.
        /// </summary>
        InBounce, OutBounce, InOutBounce
    }

    public enum LoopType { Restart, Yoyo, Incremental }

    public enum RotateMode { Fast, FastBeyond360, WorldAxisAdd, LocalAxisAdd }

    public enum PathType { Linear, CatmullRom }

    public enum PathMode { Ignore, Full3D, TopDown2D, Sidescroller2D }
    [System.Flags] public enum AxisConstraint { None = 0, X = 1, Y = 2, Z = 4, W = 8 }

    public enum UpdateType { Normal, Late, Fixed, Manual }

    public enum SpiralMode { Expand, ExpandThenContract }
}

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T value);

    /// <summary>What a DOTweenAnimation component animates.</summary>
    public enum DOTweenAnimationType
    {
        None, Move, LocalMove, Rotate, LocalRotate, Scale, Color, Fade, Text, PunchPosition,
        PunchRotation, PunchScale, ShakePosition, ShakeRotation, ShakeScale, CameraAspect,
        CameraBackgroundColor, CameraFieldOfView, CameraOrthoSize, CameraPixelRect, CameraRect,
        UIWidthHeight
    }
}

namespace DG.Tweening.Plugins.Options
{
    public enum OrientType { None, ToPath, LookAtTransform, LookAtPosition }

    public struct NoOptions
    {
    }

    /// <summary>
    /// This PathOptions has none of DOTween's closed-path or axis-lock settings, so path tweens
    /// here never close the loop or lock a position or rotation axis.
    /// </summary>
    public struct PathOptions
    {
        public PathMode mode;
        public OrientType orientType;
        public UnityEngine.Vector3 lookAtPosition;
        public UnityEngine.Transform lookAtTransform;
        public float lookAhead;
    }
}
