/*
 * Wraps one SceneObjectData as IQtUserData, reporting its center and extents and tracking whether
 * it is shown.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp]
[Hotfix]
public class SceneObjectStruct : IQtUserData
{
    public Vector3 GetCenter()
    {
        return objectData.center;
    }

    public Vector3 GetExtends()
    {
        return objectData.extents;
    }

    /// <summary>
    /// Calls objectSwap only when the object goes from hidden to shown. SwapOut below calls it on
    /// every call, even if the object is already hidden.
    /// </summary>
    public void SwapIn()
    {
        bool needSwap = (!isShowObj && objectSwap != null);
        if (needSwap)
            objectSwap(true, this);
        isShowObj = true;
    }

    public void SwapOut()
    {
        bool needSwap = (objectSwap != null);
        if (needSwap)
            objectSwap(false, this);
        isShowObj = false;
    }

    public bool IsSwapInCompleted()
    {
        return isShowObj;
    }

    public bool IsSwapOutCompleted()
    {
        return !isShowObj;
    }

    public ObjectSwapInOrOut objectSwap;

    public delegate void ObjectSwapInOrOut(bool isIn, SceneObjectStruct sceneObj);

    public SceneObjectData objectData;

    public bool isShowObj;
}
