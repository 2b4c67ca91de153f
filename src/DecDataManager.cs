/*
 * Keeps a shared grid of per-cell byte values for the current scene, read from a SceneDecData
 * asset, and answers lookups by world position. Init first calls Destroy, which drops the grid and
 * both lists of registered volumes, so anything registered before Init is lost. GetGridDec then
 * checks three sources in a fixed order. Volumes added through AddDecDataNone give -1. Volumes
 * added through AddDecDataGrid give their mGridType. Only after that is the byte grid read, and
 * that grid is centered on the world origin.
 */
using UnityEngine;
using XLua;
using System.Collections.Generic;

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class DecDataManager
{
    private ushort mSceneWidth;
    private ushort mSceneHeight;
    private ushort mDataWidth;
    private ushort mDataHeight;
    private float mGridSize;
    private int mHalfDataWidth;
    private int mHalfDataHeight;

    /// <summary>
    /// Indexed as [x cell, z cell] after shifting by half the cell counts. It is null after Destroy
    /// or when the asset has no DecDataList.
    /// </summary>
    public byte[,] DecMarker;

    private static DecDataManager _instance;
    private List<DecDataNone> mDecDataNoneList;
    private List<DecDataGrid> mDecDataGridList;

    private DecDataManager()
    {
        mDecDataNoneList = new List<DecDataNone>();
        mDecDataGridList = new List<DecDataGrid>();
    }

    public static DecDataManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DecDataManager();
            }
            return _instance;
        }
    }

    public void Init(Object decData)
    {
        Destroy();
        ResolveDecData(decData);
        // Half sizes turn signed cell keys into array indices; for example, a data width of 960
        // gives 480, so key -480 maps to index 0.
        mHalfDataWidth = mDataWidth / 2;
        mHalfDataHeight = mDataHeight / 2;
    }

    public void Destroy()
    {
        DecMarker = null;
        mDecDataNoneList.Clear();
        mDecDataGridList.Clear();
    }

    private bool ResolveDecData(Object decData)
    {
        if (decData == null)
        {
            LogManager.Instance.LogError("DecDataManager.ResolveDecData 场景Dec对象为空！");
            return false;
        }
        SceneDecData mSceneDecData = null;
        mSceneDecData = decData as SceneDecData;
        if (mSceneDecData == null)
        {
            LogManager.Instance.LogError("DecDataManager.ResolveDecData 场景Dec加载失败！");
            return false;
        }
        mSceneWidth = mSceneDecData.SceneWidth;
        mSceneHeight = mSceneDecData.SceneHeight;
        mGridSize = mSceneDecData.GridSize;
        // Cell counts are the scene size divided by the cell size, truncated; for example, a width
        // of 960 with GridSize 2 gives 480 cells.
        mDataWidth = (ushort)(mSceneWidth / mGridSize);
        mDataHeight = (ushort)(mSceneHeight / mGridSize);
        if (mSceneDecData.DecDataList != null)
        {
            DecMarker = new byte[mDataWidth, mDataHeight];
            for (int i = 0, length = mSceneDecData.DecDataList.Count; i < length; i++)
            {
                for (int j = 0, amount = mSceneDecData.DecDataList[i].DecLineList.Count; j < amount; j++)
                {
                    // Entry i of DecDataList fills column x = i, and entry j of its DecLineList
                    // fills z = j.
                    DecMarker[i, j] = mSceneDecData.DecDataList[i].DecLineList[j];
                }
            }
        }
        mSceneDecData = null;
        return true;
    }

    public int GetGridDec(Vector3 worldPosition)
    {
		// The order decides priority: a none-volume wins over a typed volume, and both win over
		// the byte grid.
		if (InDecNoneGrid(worldPosition))
		{
			return -1;
		}

		int gridType = InDecDataGrid(worldPosition);
        if (gridType != -1)
		{
			return gridType;
		}
        
        int dec = 0;
        if (DecMarker==null)
        {
            return dec;
        }

        // Floor keeps negative positions in the cell below; for example, x = -3.5 with GridSize 1
        // gives -4, which becomes index 476 when the half width is 480.
        int keyX = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int keyZ = Mathf.FloorToInt(worldPosition.z / mGridSize);
        // A key equal to the half size passes this check but becomes index 2 × half, which can
        // equal the array length; the next check catches that and returns 0.
        if (System.Math.Abs(keyX) > mHalfDataWidth || System.Math.Abs(keyZ) > mHalfDataHeight)
        {
            return dec;
        }
        keyX = keyX+ mHalfDataWidth;
        keyZ = keyZ + mHalfDataHeight;
        if (keyX >= DecMarker.GetLength(0) || keyZ >= DecMarker.GetLength(1))
        {
            return dec;
        }
        dec = DecMarker[keyX, keyZ];

        return dec;

    }

    public void AddDecDataNone(DecDataNone data)
    {
        if (mDecDataNoneList == null)
        {
            mDecDataNoneList = new List<DecDataNone>();
        }
        if (!mDecDataNoneList.Contains(data))
        {
            mDecDataNoneList.Add(data);
        }
    }

    private bool InDecNoneGrid(Vector3 pos)
    {
        if (mDecDataNoneList == null)
        {
            return false;
        }
        for (int i = 0; i < mDecDataNoneList.Count; i++)
        {
            // Uses the collider's world-space axis-aligned bounds, so the first registered box
            // containing the point wins.
            Bounds bounds = mDecDataNoneList[i].GetCollider().bounds;
            if (bounds.Contains(pos))
            {
                return true;
            }
        }

        return false;
    }


    public void AddDecDataGrid(DecDataGrid data)
    {
        if (mDecDataGridList == null)
        {
            mDecDataGridList = new List<DecDataGrid>();
        }
        if (!mDecDataGridList.Contains(data))
        {
            mDecDataGridList.Add(data);
        }
    }

    private int InDecDataGrid(Vector3 pos)
    {
        if (mDecDataGridList == null)
        {
            return -1;
        }
        for (int i = 0; i < mDecDataGridList.Count; i++)
        {
            Bounds bounds = mDecDataGridList[i].GetCollider().bounds;
            if (bounds.Contains(pos))
            {
                // When volumes overlap, the first one in registration order decides the type.
                return mDecDataGridList[i].mGridType;
            }
        }

        return -1;
    }
}
/// <summary>
/// Marks a box volume where GetGridDec returns -1. In Awake it caches its BoxCollider before
/// registering, so lookups can read the collider's bounds.
/// </summary>
public class DecDataNone : MonoBehaviour
{
    private BoxCollider mCollider;
    
    public BoxCollider GetCollider()
    {
        return mCollider;
    }

    void Awake()
    {
        mCollider = GetComponent<BoxCollider>();
        DecDataManager.Instance.AddDecDataNone(this);
    }

}
