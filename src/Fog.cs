public partial class QualityCulling
{
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    [XLua.LuaCallCSharp(XLua.GenFlag.No)]
    public class Fog
    {
        /// <summary>
        /// Turns the CurveFog component on or off, and does nothing when no CurveFog instance
        /// exists.
        /// </summary>
        public static void CullingCurveFog(bool curveFog)
        {
            if (CurveFog.instance != null)
            {
                CurveFog.instance.enabled = curveFog;
            }
        }
    }
}
