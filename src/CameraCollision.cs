/*
 * Reports NPC and player units that enter or leave the camera's trigger collider to
 * CameraPickManager, keyed by the unit component's instance ID. The unit component is looked up on
 * the parent of the colliding object and chosen by the object's tag. The isActive flag gates only
 * entries, and destroying this component clears the manager.
 */
using UnityEngine;

public class CameraCollision : MonoBehaviour
{
    #region 成员变量
    /// <summary>
    /// 碰撞是否有效
    /// </summary>
    bool isActive = true;
    #endregion

    #region 接口
    public void SetActive(bool flag)
    {
        isActive = flag;
    }
    #endregion

    #region 内部实现
    /// <summary>
    /// NPCs are reported only while SelfVisible is true; players have no visibility check.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!isActive)
        {
            return;
        }
        GameObject go = other.gameObject;
        if (go == null)
        {
            return;
        }
        // The unit component lives on the parent of the collider's object, so colliders without a
        // parent are ignored.
        Transform topTrans = go.transform.parent;
        if (topTrans == null)
        {
            return;
        }
        if (go.CompareTag("NPC"))
        {
            NpcObject no = topTrans.GetComponent<NpcObject>();
            if (no != null && no.SelfVisible)
            {
                //单位不可见不检查
                int instanceId = no.GetInstanceID();
                CameraPickManager.OnEnter(instanceId, no);
            }
        }
        else if (go.CompareTag("Player"))
        {
            PlayerObject po = topTrans.GetComponent<PlayerObject>();
            if (po != null)
            {
                int instanceId = po.GetInstanceID();
                CameraPickManager.OnEnter(instanceId, po);
            }
        }
    }

    /// <summary>
    /// Exit ignores isActive and visibility, so units that entered before deactivation or while
    /// visible are still removed.
    /// </summary>
    void OnTriggerExit(Collider other)
    {
        GameObject go = other.gameObject;
        if (go == null)
        {
            return;
        }
        Transform topTrans = go.transform.parent;
        if (topTrans == null)
        {
            return;
        }
        if (go.CompareTag("NPC"))
        {
            NpcObject po = topTrans.GetComponent<NpcObject>();
            if (po != null)
            {
                int instanceId = po.GetInstanceID();
                // Uses the same component instance ID as OnEnter, so the matching entry is
                // removed.
                CameraPickManager.OnExit(instanceId);
            }
        }
        else if (go.CompareTag("Player"))
        {
            PlayerObject po = topTrans.GetComponent<PlayerObject>();
            if (po != null)
            {
                int instanceId = po.GetInstanceID();
                CameraPickManager.OnExit(instanceId);
            }
        }
    }

    void OnDestroy()
    {
        // Clears every tracked unit when this collider goes away, so no stale entries remain in
        // the manager.
        CameraPickManager.Clear();
    }
    #endregion
}
