// Stands in for DOTween Pro (Demigiant): the DOTweenAnimation and DOTweenPath components. A
// DOTweenAnimation makes its tween in Awake (paused until Start when autoPlay); a DOTweenPath
// holds the path settings that the camera code reads to make its own path tween.
using System.Collections.Generic;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public string id = string.Empty;
        public DOTweenAnimationType animationType = DOTweenAnimationType.None;
        public float duration = 1f;
        public float delay;
        public Ease easeType = Ease.OutQuad;
        public int loops = 1;
        public LoopType loopType = LoopType.Restart;
        public bool autoPlay = true;
        public bool autoKill = true;
        public float endValueFloat;
        public Vector3 endValueV3;
        public Vector2 endValueV2;
        public Color endValueColor = Color.white;
        public Tween tween;

        void Awake()
        {
            tween = CreateTween();
            if (tween != null)
            {
                tween.SetDelay(delay).SetEase(easeType).SetLoops(loops, loopType).SetAutoKill(autoKill).SetId(id);
                tween.Pause();
            }
        }

        void Start()
        {
            if (tween != null && autoPlay)
            {
                tween.Play();
            }
        }

        Tween CreateTween()
        {
            Transform t = transform;
            switch (animationType)
            {
                case DOTweenAnimationType.Move: return t.DOMove(endValueV3, duration);
                case DOTweenAnimationType.LocalMove: return t.DOLocalMove(endValueV3, duration);
                case DOTweenAnimationType.Rotate: return t.DORotate(endValueV3, duration);
                case DOTweenAnimationType.LocalRotate: return t.DOLocalRotate(endValueV3, duration);
                case DOTweenAnimationType.Scale: return t.DOScale(endValueV3, duration);
                case DOTweenAnimationType.UIWidthHeight:
                    RectTransform rect = t as RectTransform;
                    return rect == null ? null : rect.DOSizeDelta(endValueV2, duration);
                case DOTweenAnimationType.Color:
                    Graphic graphic = GetComponent<Graphic>();
                    // Only a UI Graphic is colored in this stub; DOTween Pro's Color animation
                    // also drives renderers and sprite renderers, which get no tween here.
                    return graphic == null ? null : graphic.DOColor(endValueColor, duration);
                case DOTweenAnimationType.Fade:
                    CanvasGroup group = GetComponent<CanvasGroup>();
                    return group == null ? null : group.DOFade(endValueFloat, duration);
                // Text, punch, shake and camera types land here and leave tween null, while
                // DOTween Pro builds a tween for them too.
                default: return null;
            }
        }

        void OnDestroy()
        {
            if (tween != null)
            {
                tween.Kill();
                tween = null;
            }
        }
    }

    public class DOTweenPath : MonoBehaviour
    {
        public float duration = 1f;
        public Ease easeType = Ease.OutQuad;
        public AnimationCurve easeCurve;
        public PathType pathType = PathType.Linear;
        public PathMode pathMode = PathMode.Full3D;
        public bool isLocal;
        public int pathResolution = 10;
        public bool isClosedPath;
        public AxisConstraint lockRotation = AxisConstraint.None;
        public OrientType orientType = OrientType.None;
        public Vector3 lookAtPosition;
        public Transform lookAtTransform;
        public List<Vector3> wps = new List<Vector3>();
    }
}
