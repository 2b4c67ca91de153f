/*
 * Air wall that breaks a role's automatic path-finding on contact. On disable or destroy it
 * announces its transform instance ID through "RemoveCollistion" so a probe listening for it can
 * drop its collision flag.
 */
using UnityEngine;

/// <summary>
/// 墙体检测
/// </summary>
public class AirWallCollision : MonoBehaviour {
    private Vector3 oldPos;

    void OnCollisionEnter(Collision collision) {
        GameObject collider = collision.gameObject;
        if (collider == null) {
            return;
        }
        RoleObject role = collider.GetComponentInParent<RoleObject>();
        if (role == null) {
            return;
        }
        Vector3 position = role.Position;
        if (role != null && role.IsFindingPath) {
            role.Position = position;
            ClientEventManager.Instance.DispatchEvent("BreakAutoPath", null);
        }
    }

    void OnCollisionStay(Collision collision) {
        // Re-runs the enter check every physics step, so pathing is broken again if it restarts
        // while the role is still touching the wall.
        OnCollisionEnter(collision);
    }

    void OnDestroy() {
        ClientEventManager.Instance.DispatchEvent("RemoveCollistion", transform.GetInstanceID());
    }

    void OnDisable() {
        ClientEventManager.Instance.DispatchEvent("RemoveCollistion", transform.GetInstanceID());
    }
}
