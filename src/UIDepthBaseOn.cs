using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// Keeps the renderers of a UI effect drawn just above the panel canvas it sits on: each renderer's
/// sorting order is the canvas order plus one plus rendererQOffset. With runOnlyOnce the order is
/// set once after Init or ReSet, otherwise every frame.
/// </summary>
[LuaCallCSharp]
public class UIDepthBaseOn : MonoBehaviour
{
    public Image Target;
    public Canvas Panel;
    public bool runOnlyOnce;
    public int rendererQOffset;

    protected List<Renderer> mRenders;
    private bool mDone;

    public void Init()
    {
        mRenders = new List<Renderer>(GetComponentsInChildren<Renderer>(true));
        if (Panel == null)
            Panel = GetComponentInParent<Canvas>();
        mDone = false;
        Apply();
    }

    public void ReSet()
    {
        mDone = false;
    }

    protected virtual void Update()
    {
        if (runOnlyOnce && mDone)
            return;
        Apply();
    }

    private void Apply()
    {
        if (mRenders == null)
            return;
        int order = (Panel != null ? Panel.sortingOrder : 0) + 1 + rendererQOffset;
        for (int i = 0; i < mRenders.Count; i++)
        {
            if (mRenders[i] != null)
                mRenders[i].sortingOrder = order;
        }
        mDone = true;
    }
}
