/*
 * Draws a screen-space marker for one tracked unit, placed each frame inside a root rectangle and
 * showing the unit's distance from the player's role object. Awake finds the child parts,
 * SetCanvasAndRoot must supply the root and canvas before Update reaches its layout step, and
 * SetData picks the unit to follow. Update hides the marker while it is out of the show list or
 * while the unit is within 6 units and on screen. Otherwise it clamps the marker inside the root's
 * edges and turns on an arrow only when the unit is off screen.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;



[Hotfix]
public class DirectRenderer : MonoBehaviour
{
    private UGUISpriteName mSpriteNmae;
    private RectTransform mArrow;
    private Text mDistanceText;
    /// <summary>
    /// 小地图根节点
    /// </summary>
    private RectTransform mRoot;
    /// <summary>
    /// 所在的Canvas组建
    /// </summary>
    private Canvas mCanvas;
    private RectTransform mSelfTransform;
    private IUnitObject mUnit;
    /// <summary>
    /// Records whether localScale is currently zero, so Update writes the scale only when
    /// visibility changes rather than every frame.
    /// </summary>
    private bool mHide = false;
    /// <summary>
    /// 是否在显示列表中
    /// </summary>
    private bool mInShowList;

    public bool InShowList
    {
        get
        {
            return mInShowList;
        }
        set
        {
            mInShowList = value;
        }
    }

    private void Awake()
    {
        mSpriteNmae = GetComponent<UGUISpriteName>();
        // Awake expects children named "Arrow", "Text" and "lingdang_1"; if one is missing, Find
        // returns null and the GetComponent call throws.
        mArrow = transform.Find("Arrow").GetComponent<RectTransform>();
        mDistanceText = transform.Find("Text").GetComponent<Text>();
        mName = transform.Find("lingdang_1").GetComponent<UGUISpriteName>();
        mSelfTransform = GetComponent<RectTransform>();
    }

    /// <summary>
    /// Update reads mRoot and mCanvas in its layout step, so this must be called before the marker
    /// is shown.
    /// </summary>
    public void SetCanvasAndRoot(RectTransform root, Canvas canvas)
    {
        mRoot = root;
        mCanvas = canvas;
    }

    public void Destory()
    {
        mRoot = null;
        mCanvas = null;
        mSpriteNmae = null;
        mArrow = null;
        mDistanceText = null;
        mSelfTransform = null;
        mUnit = null;
    }

    /// <summary>
    /// NpcType 18, 19 and 20 each pick a sprite; any other type leaves the current sprite in place,
    /// and a null target makes Update return early.
    /// </summary>
    public void SetData(IUnitObject targetObject)
    {
        mUnit = targetObject;
        if (mUnit != null)
        {
            if (mUnit.NpcType == 18)
            {
                mName.SpriteName = "lingdang_1";
            }
            else if (mUnit.NpcType == 19)
            {
                mName.SpriteName = "lingdang_2";
            }
            else if (mUnit.NpcType == 20)
            {
                mName.SpriteName = "lingdang_3";
            }
        }
    }

    /// <summary>
    /// Viewport x and y run from 0 to 1 across the screen, and z &gt; 0 means in front of the
    /// camera; a viewport point (0.5, 0.5, 10) counts as visible, while (0.5, 0.5, -3) does not.
    /// </summary>
    public bool InCamera()
    {
        if (CameraManager.Instance.mCurrentCamera == null || mUnit == null)
            return false;
        var pos = CameraManager.Instance.mCurrentCamera.WorldToViewportPoint(mUnit.Position);
        var ret = pos.z > 0 && pos.x >= 0 && pos.x <= 1 && pos.y >= 0 && pos.y <= 1;
        return ret;
    }

    /// <summary>
    /// Casts a ray from the camera to a point 0.05 above the unit against the Default, Ground and
    /// Build layers, and returns true if any collider lies on that segment.
    /// </summary>
    public bool IsBehindCollision()
    {
        if (CameraManager.Instance.mCurrentCamera == null || mUnit == null)
            return false;
        var camraPosTrans = CameraManager.Instance.mCurrentCamera.transform;
        var pos = mUnit.Position;
        pos.y += 0.05f;
        var director = pos - camraPosTrans.position;
        if (Physics.Raycast(camraPosTrans.position, director.normalized, director.magnitude, (1 << LayerMask.NameToLayer("Default") | 1 << LayerMask.NameToLayer("Ground") | 1 << LayerMask.NameToLayer("Build"))))
        {
            return true;
        }
        return false;
    }

    private UGUISpriteName mName;

    public void Update()
    {
        // Without a role object, a unit or a camera, the marker keeps whatever scale and position
        // it last had.
        if (UnitObjectManager.Instance.mRoleObject == null || mUnit == null || CameraManager.Instance.mCurrentCamera == null)
            return;
        if (!mInShowList)
        {
            if (!mHide)
            {
                transform.localScale = Vector3.zero;
                mHide = true;
            }
            return;
        }
        var distance = UnitObjectManager.Instance.mRoleObject.Position - mUnit.Position;

        var a = InCamera();
        var pos = CameraManager.Instance.mCurrentCamera.WorldToViewportPoint(mUnit.Position);
        // Example: a unit 4 away and on screen is hidden, while the same unit off screen stays
        // visible with its arrow.
        if (distance.magnitude < 6 && a)
        {
            if (!mHide)
            {
                transform.localScale = Vector3.zero;
                mHide = true;
            }
            return;
        }
        if (mHide)
        {
            transform.localScale = Vector3.one;
            mHide = false;
        }

        if (a)
        {
            if (mArrow.gameObject.activeSelf)
            {
                mArrow.gameObject.SetActive(false);
            }
        }
        else
        {
            if (!mArrow.gameObject.activeSelf)
            {
                mArrow.gameObject.SetActive(true);
            }
        }

        // The distance is truncated by the int cast, so 12.8 shows as 12 before the localized text
        // is appended.
        mDistanceText.text = GameTools.StringBuilder((int)distance.magnitude, TextData.GetText("UI_bell_026"));
        var npc_pos = mUnit.Position;
        var npc_rotation = CameraManager.Instance.mCurrentCamera.WorldToScreenPoint(npc_pos);
        Vector2 pos_temp;
        // Converts the unit's screen point into the root's local space; the clamps below treat
        // that local origin as the root's center.
        RectTransformUtility.ScreenPointToLocalPointInRectangle(mRoot, (Vector2)npc_rotation, mCanvas.worldCamera, out pos_temp);
        var mRootSize = new Vector2(mRoot.rect.width, mRoot.rect.height);
        // Keeps the marker inset by its own size from every edge; with a root 1000 wide and a
        // marker 80 wide, x is held within -420 to 420.
        if (pos_temp.x > (float)(mRootSize.x / 2) - mSelfTransform.sizeDelta.x)
        {
            pos_temp.x = mRootSize.x / 2 - mSelfTransform.sizeDelta.x;
        }
        if (pos_temp.x < -mRootSize.x / 2 + mSelfTransform.sizeDelta.x)
        {
            pos_temp.x = -mRootSize.x / 2 + mSelfTransform.sizeDelta.x;
        }
        if (pos_temp.y > (float)(mRootSize.y / 2) - mSelfTransform.sizeDelta.y)
        {
            pos_temp.y = mRootSize.y / 2 - mSelfTransform.sizeDelta.y;
        }
        if (pos_temp.y < -mRootSize.y / 2 + mSelfTransform.sizeDelta.y)
        {
            pos_temp.y = -mRootSize.y / 2 + mSelfTransform.sizeDelta.y;
        }
        // For a target behind the camera, screen projection is mirrored, so x is flipped back and
        // the marker is pinned to the bottom edge.
        if (pos.z < 0)
        {
            pos_temp.x = -pos_temp.x;
            pos_temp.y = -mRootSize.y / 2 + mSelfTransform.sizeDelta.y;
        }
        mSelfTransform.anchoredPosition = pos_temp;
        // Points the arrow's up axis from the root's local origin toward the marker, so an
        // edge-pinned arrow faces the unit's direction.
        mArrow.up = (pos_temp - Vector2.zero).normalized;
    }

    /// <summary>
    /// Returns 1000 when there is no role object, standing in for a far distance.
    /// </summary>
    public float GetDistance()
    {
        if (UnitObjectManager.Instance.mRoleObject == null)
        {
            return 1000f;
        }
        var ret = mUnit.Position - UnitObjectManager.Instance.mRoleObject.Position;
        return ret.magnitude;
    }

    public IUnitObject GetObject()
    {
        return mUnit;
    }
}
