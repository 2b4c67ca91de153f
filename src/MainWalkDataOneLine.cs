/*
 * Holds one line of serialized walk data as three lists: collision marker bytes, floor heights and
 * space heights; ClearData resets all three.
 */
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
[System.Serializable]
public class MainWalkDataOneLine
{
    /// <summary>
    /// 碰撞信息
    /// </summary>
    public List<byte> WalkMarkerLineList;

    //  记录高度
    public List<float> FloorHeightLineList;

    /// <summary>
    /// 空间高度
    /// </summary>
    public List<float> SpaceHeightLineList;

    /// <summary>
    /// Each list is emptied and then set to null, so afterwards the fields read as absent rather
    /// than as empty lists.
    /// </summary>
    public void ClearData()
    {
        if (WalkMarkerLineList != null)
        {
            WalkMarkerLineList.Clear();
            WalkMarkerLineList = null;
        }

        if (FloorHeightLineList != null)
        {
            FloorHeightLineList.Clear();
            FloorHeightLineList = null;
        }

        if (SpaceHeightLineList != null)
        {
            SpaceHeightLineList.Clear();
            SpaceHeightLineList = null;
        }
    }
}
