/*
 * One MapNpc node of a scene NPC list. Index is its key in MapNpcDataList, and the LiveType
 * attribute becomes SpecialID.
 */
using System;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class MapNpcData
{
    public long Index;

    public float PosX;

    public float PosY;

    public float PosZ;

    public int Type;

    public long NpcId;

    public string Sprit;

    public string TextColor;

    public string NpcName;

    public string FunName;

    public int SpecialID;

    public int RoleLevel;
}
