/*
 * Hides the models of units the camera is picking and shows them again on exit, keyed by object
 * ID. Each ID is tracked once, and Clear forgets every unit without showing its model again.
 */
using UnityEngine;
using System.Collections.Generic;

public static class CameraPickManager
{
    public static void OnExit(int objID)
    {
        if (sUnitRefObjDic.ContainsKey(objID) && sUnitRefObjDic[objID] != null)
        {
            sUnitRefObjDic[objID].ShowModel(true);
            sUnitRefObjDic.Remove(objID);
        }
    }

    public static void OnEnter(int objID, IUnitObject obj)
    {
        if (!sUnitRefObjDic.ContainsKey(objID) && obj != null)
        {
            sUnitRefObjDic.Add(objID, obj);
            obj.ShowModel(false);
        }
    }

    public static void Clear()
    {
        sUnitRefObjDic.Clear();
    }

    private static Dictionary<int, IUnitObject> sUnitRefObjDic = new Dictionary<int, IUnitObject>();
}
