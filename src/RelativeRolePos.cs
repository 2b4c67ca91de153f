/*
 * Each frame, broadcasts this object's offset from the player role as the QteBridRelativePos
 * event, and skips frames where no role object exists.
 */
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class RelativeRolePos : MonoBehaviour
{

    void Awake()
    {

    }

    void OnDestroy()
    {
    }

    void Update()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return;
        }
        if (transform == null)
        {
            return;
        }

        // The offset points from the role to this object.
        Vector3 vec = transform.position - UnitObjectManager.Instance.mRoleObject.Position;

        ClientEventManager.Instance.DispatchEvent("QteBridRelativePos", vec);
    }
}
