/*
 * Base component holding a callback, assignable from Lua, that takes an item's data.
 */
using UnityEngine;

// 可选中物体的基类接口
[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class ISelectItem : MonoBehaviour
{
    [XLua.CSharpCallLua]
    public delegate void SelectItem(object data);
    public SelectItem onSelectItem;
}
