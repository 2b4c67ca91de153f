/*
 * Shows a 2D image loaded through the sibling UGUIImageLoader, optionally resizing it to native
 * size once loading finishes, and hides or shows it by scale rather than by deactivating the
 * object.
 */
using UnityEngine;
using XLua;

[RequireComponent(typeof(UGUIImageLoader))]
[LuaCallCSharp(GenFlag.No)]
public class Avatar2DViewer : MonoBehaviour
{
    private UGUIImageLoader mLoader;
    private string mOldPath = string.Empty;
    private bool mNativeSize = false;
    private RectTransform mSelfRect = null;

    private void Awake()
    {
        mLoader = GetComponent<UGUIImageLoader>();
        mSelfRect = this.transform as RectTransform;
    }

    public void Load(string path, bool bNativeSize = false)
    {
        // The path is recorded before loading completes, so a repeated request for the same path
        // is ignored even while the first load is still pending.
        if (mOldPath == path || string.IsNullOrEmpty(path))
        {
            return;
        }

        mOldPath = path;
        mNativeSize = bNativeSize;
        mLoader.SetImagePath(path, OnLoadEnded);
    }

    private void OnLoadEnded()
    {
        if (mNativeSize)
        {
            mLoader.AdaptImageSize();
        }
        SetVisible(true);
    }

    public void SetVisible(bool value)
    {
        if (value)
        {
            mSelfRect.localScale = Vector3.one;
        }
        else
        {
            mSelfRect.localScale = Vector3.zero;
        }
    }

    public void OnDestroy()
    {
        mLoader = null;
    }
}
