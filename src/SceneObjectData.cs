/*
 * A serializable record of one scene object's resource path and the center and extents of its
 * bounds.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
[Serializable]
public class SceneObjectData
{
    public string resPath;
    public Vector3 extents;
    public Vector3 center;
}
