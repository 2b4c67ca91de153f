/*
 * A Unity component that only holds a public, serialized Sprite array.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class UGUIAysnSprite : MonoBehaviour
{
    public Sprite[] mSprite;

    public UGUIAysnSprite()
    {

    }
}
