/*
 * Describes one entry of SmartCustomGrid's list as a rectangle anchored at its top-left point,
 * plus the pooled GameObject and slot it is bound to while on screen. The grid creates entries
 * with CreatItem, tests them against the viewport with CheckActive and binds or unbinds them with
 * SetActive.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp, Hotfix]
public class SmartCustomGridItem
{
    // 所在地中心坐标
    public Vector3 center;

    // 大小
    public Vector3 size;


    // 四个角
    public Vector3[] board;


    // 布局类型
    public SmartCustomGrid.ArrangeType type;


    private bool _isActive;
    private int tranIndex;

	public GameObject gameObject;
    public GameObject owner;

    #region Method

    public static SmartCustomGridItem CreatItem(Vector3 center, Vector3 size , SmartCustomGrid.ArrangeType type)
    {
        SmartCustomGridItem sci = new SmartCustomGridItem();

        sci.center = center;
        sci.size = size;
        sci.type = type;
        sci.Init();
        return sci;
    }

    public int GetGridItemIndex()
    {
        return tranIndex;
    }

    public void SetActive(bool flag, int index , GameObject gameObject)
    {
        _isActive = flag;
        tranIndex = index;
		this.gameObject = gameObject;
	}

    public Vector3 GetMinPos()
    {
        if (type == SmartCustomGrid.ArrangeType.Horizontal)
            return board[0];
        else
            return board[0];
    }

    public Vector3 GetNextPos()
    {
        if (type == SmartCustomGrid.ArrangeType.Horizontal)
            return board[1];
        else
            return board[2];
    }

    /// <summary>
    /// Corners in the same order as the grid's viewport corners: top-left, top-right, bottom-left,
    /// bottom-right, with y falling downward; e.g. center (10, -60) and size (200, 50) give a
    /// bottom edge at -110.
    /// </summary>
    public void Init()
    {
        board = new Vector3[4];
        board[0] = new Vector3(center.x,center.y,0);
        board[1] = new Vector3(center.x + size.x, center.y, 0);
        board[2] = new Vector3(center.x, center.y - size.y, 0);
        board[3] = new Vector3(center.x + size.x, center.y - size.y, 0);
    }

    // 是否在视野范围内
    public bool CheckActive(Vector3[] rect)
    {
        // Any overlap counts as visible: an entry is out only when it lies wholly outside the
        // viewport along the layout axis.
        if(type == SmartCustomGrid.ArrangeType.Horizontal)
        {
            // 在可视范围
            if (board[1].x < rect[0].x || board[0].x > rect[1].x)
                return false;
            else
                return true;
        }
            
        else if(type == SmartCustomGrid.ArrangeType.Vertical)
        {
            // 在可视范围
            if (board[1].y < rect[3].y || board[3].y  > rect[1].y )
                return false;
            else
                return true;
        }

        return true;

    }

    /// <summary>
    /// Reports false whenever no GameObject is bound, and re-enables a bound one that was
    /// deactivated while still flagged active.
    /// </summary>
    public bool isActive
    {
        get {
            if (gameObject == null)
                _isActive = false;
            else if (_isActive && !gameObject.activeSelf)
                gameObject.SetActive(true);

            return _isActive;
        }
    }

    public GameObject GetGameObject()
    {
        return gameObject;
    }

	public virtual void setData(object data)
	{

	}

	public virtual object getData()
	{
		return null;
	}


	public virtual void destroy()
	{

	}

	public virtual void select(bool val)
	{
		
	}

    #endregion


}
