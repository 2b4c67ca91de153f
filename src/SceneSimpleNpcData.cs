/*
 * One SpecialPoint of a scene row. TextColor is already converted from hex, or set to white when
 * the attribute is empty, and LiveType becomes SpecialID.
 */
using System;
using UnityEngine;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SceneSimpleNpcData
{
    public float PosX;

    public float PosY;

    public float PosZ;

    public float TargetX;

    public float TargetY;

    public float TargetZ;

    public float BgSize;

    public string Type;

    public string Sprite;

    public int TextSize;

    public Color TextColor;

    public string ShowName;

    public string NpcName;

    public int SpecialID;

    public int RoleLevel;
}
