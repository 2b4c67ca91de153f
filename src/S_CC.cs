/*
 * On start, passes this object's RectTransform and scale flag to Suitable.SDEFINE.Suit.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class S_CC : MonoBehaviour
{
    RectTransform rect;
    public bool mScale;
    // Use this for initialization
    void Start()
    {
        rect = GetComponent<RectTransform>();
        Suitable.SDEFINE.Suit(rect, mScale);
    }
}
