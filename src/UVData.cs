/*
 * Serializable integer rectangle plus a Vector4 border, exposed to Lua.
 */
using System;
using UnityEngine;
using XLua;

[Serializable]
[LuaCallCSharp]
[Hotfix]
public class UVData
{

    public int x;
    public int y;
    public int width;
    public int height;
    public Vector4 border;
}
