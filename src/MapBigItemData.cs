/*
 * One SpecialPoint of a big map, filled by MapData.LoadMapBigPosition; missing numeric attributes
 * read as zero.
 */
using System;
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class MapBigItemData
{
    public float ItemPosX;

    public float ItemPosY;

    public int MainMap;

    public float RotationZ;

    public int Index;

    public float PosX;

    public float PosY;

    public string Type;

    public string IsLock;

    public string Desc;

    public string Hint;

    public int SceneId;

    public string Photo;

    public int ScenePos;

    /// <summary>
    /// Built from the comma-separated PosId attribute, or Vector3.zero when PosId is empty.
    /// </summary>
    public Vector3 SetPos;

    public Vector3 MapContentPos;

    public int BaseType;
}
