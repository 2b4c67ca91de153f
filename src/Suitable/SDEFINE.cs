using UnityEngine;

namespace Suitable
{
    /// <summary>
    /// Fits a UI element to the screen: it is scaled down where the screen is narrower than the
    /// 1334x750 design, and moved in by revise on screens with a notch (the *_OFFSET values, which
    /// push left-side elements right and right-side elements left).
    /// </summary>
    public static class SDEFINE
    {
        public const int LT_OFFSET = 60;
        public const int LC_OFFSET = 60;
        public const int LB_OFFSET = 60;
        public const int RT_OFFSET = -60;
        public const int RC_OFFSET = -60;
        public const int RB_OFFSET = -60;

        private const float DesignRate = 1334f / 750f;

        public static void Suit(RectTransform rect, bool scale, int revise = 0)
        {
            if (rect == null)
                return;
            if (revise != 0)
            {
                Vector2 pos = rect.anchoredPosition;
                pos.x += revise;
                rect.anchoredPosition = pos;
            }
            if (scale && Screen.height > 0)
            {
                float rate = (float)Screen.width / Screen.height;
                if (rate < DesignRate)
                    rect.localScale = rect.localScale * (rate / DesignRate);
            }
        }
    }
}
