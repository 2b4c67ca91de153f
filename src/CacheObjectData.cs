/*
 * A plain record pairing a Unity object with its path, a time value and a dontDestroy flag.
 */
using System;
using UnityEngine;

[XLua.LuaCallCSharp]
[XLua.Hotfix]
public class CacheObjectData
{
    public string path;
    public float time;
    public UnityEngine.Object obj;
    public bool dontDestroy;
}
