/// <summary>
/// The layers GUIManager orders panels by: fixed (the scene's own panels) below popups below top.
/// </summary>
public enum GUILayerDepth
{
    GLD_FIXED,
    GLD_POPUP,
    GLD_TOP,
}
