/*
 * Small hidden probe sphere under the player role that tracks contact with air walls: Awake turns
 * it into a gravity-free physics body on the AirWallCollision layer. Contacts set or clear the
 * role's mIsInCollision flag. A "RemoveCollistion" event raised by a disappearing wall also clears
 * the flag when its ID matches the last contact.
 */
using UnityEngine;

public class AirWalkRoleCollision : MonoBehaviour {

    private RoleObject myRole;
    private Transform mCacheTransform;
    private Rigidbody mBody;
    private int mInstaceID;

    void Awake () {
        mCacheTransform = transform;
        gameObject.GetComponent<MeshRenderer>().enabled = false;
        mCacheTransform.localScale = new Vector3(0.2f, 0.2f, 0.2f);
        mCacheTransform.localPosition = new Vector3(0, 0.2f, 0);
        mCacheTransform.gameObject.layer = LayerMask.NameToLayer("AirWallCollision");

        mBody = gameObject.AddComponent<Rigidbody>();
        mBody.useGravity = false;
        mBody.freezeRotation = true;
        mBody.velocity = Vector3.zero;
        mBody.freezeRotation = true;
        gameObject.GetComponent<SphereCollider>().radius = 0.1f;
        ClientEventManager.Instance.AddEventListener("RemoveCollistion", OnRemoveCollistion);
    }

    void OnDestroy() {
        ClientEventManager.Instance.RemoveEventListener("RemoveCollistion", OnRemoveCollistion);
    }

    /// <summary>
    /// Only the wall last recorded in OnCollisionEnter clears the flag here. The argument must be a
    /// boxed int, and it matches only if that wall's script sits on the collider's own transform.
    /// </summary>
    void OnRemoveCollistion(object arg) {
        int id = (int)arg;
        if (id == mInstaceID) {
            OnCollisionExit(null);
            mInstaceID = 0;
        }
    }

    void OnCollisionEnter(Collision collision) {
        if (myRole == null) {
            myRole = UnitObjectManager.Instance.mRoleObject;
        }
        if (myRole != null) {
            myRole.mIsInCollision = true;
            mInstaceID = collision.collider.transform.GetInstanceID();
        }
        // Pins the probe back to its parent's origin after each contact, so from the first contact
        // on it sits at zero rather than the 0.2 height set in Awake.
        transform.localPosition = Vector3.zero;
    }

    void OnCollisionExit(Collision collision) {
        if (myRole == null) {
            myRole = UnitObjectManager.Instance.mRoleObject;
        }
        if (myRole != null) {
            myRole.mIsInCollision = false;
        }
        transform.localPosition = Vector3.zero;
    }
}
