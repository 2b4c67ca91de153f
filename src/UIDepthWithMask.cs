/*
 * Each frame, after the base update, finds the nearest ScrollRect among this object's ancestors.
 * It then writes that ScrollRect's world-space bounds as _MinX, _MinY, _MaxX and _MaxY into each
 * renderer material whose shader name contains MaskEffect. The bounds are written once: Changed is
 * set after the first pass that has a renderer list, and later frames skip the write until Changed
 * is reset.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using XLua;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class UIDepthWithMask : UIDepthBaseOn
{
    RectTransform targetRect;
    /// <summary>
    /// Reused buffer for GetWorldCorners, which fills four corners clockwise from bottom-left, so
    /// index 0 is the minimum and index 2 the maximum.
    /// </summary>
    Vector3[] corners;
    float minX;
    float minY;
    float maxX;
    float maxY;

    /// <summary>
    /// 是否改变过材质
    /// </summary>
    public bool Changed = false;

    public UIDepthWithMask()
    {
        corners = new Vector3[4];
    }

    protected override void Update()
    {
        base.Update();
        CheckRect();
        CheckMaskBroad();
    }

    private void CheckRect()
    {
        // The search runs only until a ScrollRect is found; if none exists within ten levels, the
        // walk repeats every frame.
        if (targetRect == null)
        {
            var root = transform.parent;
            ScrollRect scrollRect = null;
            // Starts at the parent, so a ScrollRect on this object itself is never used; the walk
            // stops after ten levels or at the hierarchy root.
            for (int i = 0; i < 10; i++)
            {
                scrollRect = root.GetComponent<ScrollRect>();
                if (scrollRect == null)
                {
                    if (root.parent != null)
                        root = root.parent;
                    else
                        break;
                }
                else
                {
                    targetRect = scrollRect.transform as RectTransform;
                    break;
                }
            }
        }
    }

    private void CheckMaskBroad()
    {
        if (targetRect == null)
            return;

        if (Changed)
            return;

        targetRect.GetWorldCorners(corners);

        minX = corners[0].x;
        minY = corners[0].y;
        maxX = corners[2].x;
        maxY = corners[2].y;

        if (mRenders != null)
        {
            var mats = GetMaterial(mRenders);

            foreach (var mat in mats)
            {
                mat.SetFloat("_MinX", minX);
                mat.SetFloat("_MinY", minY);
                mat.SetFloat("_MaxX", maxX);
                mat.SetFloat("_MaxY", maxY);
            }

            // Set only when mRenders exists, even if no material matched, so later changes to the
            // scroll area's size or position are not picked up.
            Changed = true;
        }
    }

    /// <summary>
    /// 获取适应的材质
    /// </summary>
    private List<Material> GetMaterial(List<Renderer> list)
    {
        var retList = new List<Material>();
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null)
            {
                // Shared materials are edited, so every renderer using the same material receives
                // these bounds.
                if (list[i].sharedMaterial.shader.name.Contains("MaskEffect"))
                    retList.Add(list[i].sharedMaterial);
            }
        }

        return retList;
    }
}
