/*
 * Declares two plain data classes with public fields, marked LuaCallCSharp so xLua exposes them to
 * Lua scripts.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.Rendering;


[LuaCallCSharp]
public class ItemButton
{
    public int id;
    public string uiname;
    public List<int> param;
    public string desc;
    public int level;
    public bool guild;
    public bool auction;
}

[LuaCallCSharp]
public class ItemCost
{
    public long ID; //物品/货币ID
    public int Count; //数量
}
