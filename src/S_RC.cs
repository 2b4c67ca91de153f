/*
 * On start, hands this RectTransform, the scale flag and a revise value to Suitable.SDEFINE.Suit.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class S_RC : MonoBehaviour
{
    RectTransform rect;
    public bool mOffset;
    public bool mScale;
    // Use this for initialization
    void Start()
    {
        rect = GetComponent<RectTransform>();
        // Stays 0 unless IsBangs reports true and mOffset is set; then it takes RC_OFFSET.
        int revise = 0;
        if (PluginsManager.Instance.IsBangs())
        {
            if (mOffset)
                revise = Suitable.SDEFINE.RC_OFFSET;
        }
        Suitable.SDEFINE.Suit(rect, mScale, revise);
    }
}
