/*
 * An asset that holds the data of every scene object plus a rectangle bounding the whole scene.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class SceneObjectDataStruct : ScriptableObject
{
    public List<SceneObjectData> SceneAllObjData = Allocator.CreateList<SceneObjectData>(0);
    public Rect Bound;
}
