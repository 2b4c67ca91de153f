/*
 * Turns this object each frame so its forward axis matches the active camera's, using the camera
 * transform cached on the previous frame before refreshing that cache from CameraManager.
 */
using UnityEngine;

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class LookAtCamera : MonoBehaviour
{
	private Transform					mTransform;
	private Transform					mCurrCamera;

	#region

	void Start()
	{
		mTransform = GetComponent<Transform>();
	}

	void Update()
	{		
        if(mCurrCamera != null)
        {
            mTransform.forward = mCurrCamera.forward;
        }

        // A missing or disabled camera clears the cache, so the object keeps its last facing from
        // the next frame on.
        if ((CameraManager.Instance.mCurrentCamera != null) && (CameraManager.Instance.mCurrentCamera.enabled == true))
        {
            mCurrCamera = CameraManager.Instance.mCurrentCamera.transform;
        }
        else
        {
            mCurrCamera = null;
        }
	}

	#endregion
}
