[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public partial class QualityCulling
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class ShadowOcclusionLOD
    {
        /// <summary>
        /// The last QualityInfo passed to Culliing. It stays null until that call, which
        /// IsShadowOcclusionCulled reports as not culled.
        /// </summary>
        static QualityInfo qualityInfo;

        public static bool IsShadowOcclusionCulled()
        {
            if (qualityInfo == null)
            {
                return false;
            }
            return !qualityInfo.mShadowOcclusion;
        }

        /// <summary>
        /// Stores the settings before the instance check, so IsShadowOcclusionCulled reflects them
        /// even when no ShadowOcclusion instance exists.
        /// </summary>
        public static void Culliing(int qualityLevel , QualityInfo qualityInfo)
        {
            ShadowOcclusionLOD.qualityInfo = qualityInfo;

            if (ShadowOcclusion.Instance != null)
            {
                ShadowOcclusion.Instance.enabled = qualityInfo.mShadowOcclusion;
                ShadowOcclusion.Instance.SelfShadow = qualityInfo.mSelfShadow;
            }
        }

        public static bool IsDynamicCasterEnabled()
        {
            // True only when the quality option string is exactly "High", with a case-sensitive
            // comparison.
            return PlayerPrefsManager.Instance != null && PlayerPrefsManager.Instance.GameOptions_Quality == "High";
        }
    }

    /// <summary>
    /// Treats the existence of a PlayerPrefsManager as the sign that gameplay is running.
    /// </summary>
    public static bool IsGamePlaying()
    {
        return PlayerPrefsManager.Instance != null;
    }
}
