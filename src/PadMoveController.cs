/*
 * Rotates the camera while one finger drags on the ETCTouchPad attached to the same object. Touch
 * start arms a flag, touch up clears it, and move events turn the camera only while the flag is
 * armed.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// 滑动旋转管理器
/// </summary>
public class PadMoveController:MonoBehaviour
{
    private ETCTouchPad mPad;
    /// <summary>
    /// 指示pad是否移动过，由ETCPad的事件监听维护
    /// </summary>
    private bool mPadMove=false;

    void Awake()
    {
        mPad = this.GetComponent<ETCTouchPad>();
        mPad.onTouchStart.AddListener(OnPadMoveStart);
        mPad.onMove.AddListener(OnMove);
        mPad.onTouchUp.AddListener(OnPadMoveEnd);
    }

    void OnDestroy()
    {
        mPad.onTouchStart.RemoveListener(OnPadMoveStart);
        mPad.onMove.RemoveListener(OnMove);
        mPad.onTouchUp.RemoveListener(OnPadMoveEnd);
    }

    private void OnPadMoveEnd()
    {
        mPadMove = false;
    }

    void OnPadMoveStart()
    {
        // While IsGoBlowRainState is set, a new touch never arms rotation.
        if (PlayerPrefsManager.Instance.IsGoBlowRainState)
        {
            return;
        }
        mPadMove = true;
    }


    void OnMove(Vector2 v)
    {
        if (mPadMove && Input.touchCount == 1)
        {
            CameraManager.Instance.CameraRotation();
        }
    }
}
