/*
 * On start, hands this object's RectTransform and the scale flag to Suitable.SDEFINE.Suit, with no
 * revise value.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class S_CB : MonoBehaviour
{
    RectTransform rect;
    public bool mOffset;
    public bool mScale;
    // Use this for initialization
    void Start()
    {
        rect = GetComponent<RectTransform>();
        Suitable.SDEFINE.Suit(rect, mScale);
    }
}
