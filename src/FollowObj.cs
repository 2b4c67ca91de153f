/*
 * Keeps this GameObject at an offset from one transform and matches its local rotation to
 * another's. It only follows after BindData has set the targets and StartFallow has switched
 * following on.
 */
using SysUtils;
using UnityEngine;
using XLua;

[LuaCallCSharp][Hotfix]
public class FollowObj : MonoBehaviour
{
    public Transform targetObj;

    public Transform targetParent;

    public Vector3 offset;

    private bool isStart = false;

    private Vector3 worldPos;

    private void LateUpdate()
    {
        if (!isStart)
            return;
        if (targetObj == null || targetParent == null)
            return;
        // TransformPoint applies targetObj's rotation and scale, so an offset of (0,0,1) lands one
        // scaled unit ahead of targetObj, not one world unit along z.
        worldPos = targetObj.transform.TransformPoint(offset);
        base.transform.position = worldPos;
        base.transform.localEulerAngles = targetParent.localEulerAngles;
    }

    [ContextMenu("BindData")]
    public void BindData(Vector3 offset, Transform targetObj, Transform targetParent)
    {
        this.offset = offset;
        this.targetObj = targetObj;
        this.targetParent = targetParent;
    }

    public void StartFallow()
    {
        isStart = true;
    }

    public void EndFallow()
    {
        isStart = false;
    }
}
