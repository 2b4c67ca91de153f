/*
 * Plain data rows for the marriage config tables, filled by MarryData's loaders. XLua attributes
 * expose them to Lua, and they hold no logic.
 */
using System;
using UnityEngine;
using XLua;

//婚礼数据

[Hotfix]
[LuaCallCSharp]
public class MarryMiscellaneouItem
{
    public long ID;
    /// <summary>
    /// MarryData keys the miscellaneous table by this field rather than by ID.
    /// </summary>
    public int MarryType;
    public Vector3 NpcPosition;
    public int SceneId;
    public int ForceDivorceMoneyType;
    public int ForceDivorceMoneyNum;
    public int Value;
    public int Level;
}

[Hotfix]
[LuaCallCSharp]
public class MarrySentimentItem
{
    public int ID;
    public string BlessWord;
}

[Hotfix]
[LuaCallCSharp]
public class MarryfireworksItem
{
    public int ID;
    public string Effect;
    public int time;
}

[Hotfix]
[LuaCallCSharp]
public class MarrynpcItem
{
    public int ID;
    public int NPC;
    public int StoryID;
}

[Hotfix]
[LuaCallCSharp]
public class MarryDrink
{
    public int ID;
    public Vector3 Address;
    public float Range;
}
