/*
 * Tracks grid cells blocked by moving objects. Each cell is keyed as x × 10000 + z after both cell
 * indices are shifted by 480. SetDynamicCollisionSize blocks a square of cells around a position
 * and returns their keys in the caller's list; those keys can later be passed to
 * CancelDynamicCollision. IsValidForDynamicWalk reads the same keys through GetGridXZ.
 */
using System.Collections.Generic;
using XLua;
using UnityEngine;

public class DynamicWalkableManager
{
    private static DynamicWalkableManager _instance;
    /// <summary>
    /// A value of 1 means blocked and 0 means released; a missing key counts as walkable.
    /// </summary>
    private Dictionary<int, int> mDynamicBlockDic = new Dictionary<int, int>();
    private float mGridSize = 1;
    private int mHalfDataWidth = 480;
    private int mHalfDataHeight = 480;

    private DynamicWalkableManager()
    {
    }

    public static DynamicWalkableManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new DynamicWalkableManager();
            }
            return _instance;
        }
    }

    public void SetDynamicBlock(int xz, bool block)
    {
        if (block)
        {
            if (!mDynamicBlockDic.ContainsKey(xz))
            {
                mDynamicBlockDic.Add(xz, 1);
            }
            else
            {
                mDynamicBlockDic[xz] = 1;
            }
        }
        else
        {
            // Releasing a key that was never blocked adds no entry.
            if (mDynamicBlockDic.ContainsKey(xz))
            {
                int v = mDynamicBlockDic[xz];
                if (v > 0)
                {
                    mDynamicBlockDic[xz] = 0;
                }

            }
        }
    }

    /// <summary>
    /// cGrids is cleared first, so it holds only this call's keys. For example, position (2.3, 0,
    /// -1.2) with size 1 gives x 482 and z 478, and the nine keys run from 4810477 to 4830479.
    /// </summary>
    public void SetDynamicCollisionSize(Vector3 worldPosition, List<int> cGrids, int dynamicCollisionSize = 1)
    {
        cGrids.Clear();
        int keyX = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int keyZ = Mathf.FloorToInt(worldPosition.z / mGridSize);
        keyX = keyX + mHalfDataWidth;
        keyZ = keyZ + mHalfDataHeight;

        for (int i = -dynamicCollisionSize; i <= dynamicCollisionSize; i++)
        {
            for (int j = -dynamicCollisionSize; j <= dynamicCollisionSize; j++)
            {
                int xz = (i + keyX) * 10000 + (j + keyZ);
                cGrids.Add((i + keyX) * 10000 + (j + keyZ));
                SetDynamicBlock(xz, true);
            }
        }

    }

    public bool IsValidForDynamicWalk(Vector3 pos)
    {
        int xz = GetGridXZ(pos);
        if (mDynamicBlockDic.ContainsKey(xz))
        {
            return mDynamicBlockDic[xz] > 0 ? false : true;
        }
        return true;
    }

    public void CancelDynamicCollision(int xz)
    {
        SetDynamicBlock(xz, false);
    }

    /// <summary>
    /// Uses the same mapping as SetDynamicCollisionSize, so the keys match the stored ones.
    /// </summary>
    public int GetGridXZ(Vector3 worldPosition)
    {
        int keyX = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int keyZ = Mathf.FloorToInt(worldPosition.z / mGridSize);
        keyX = keyX + mHalfDataWidth;
        keyZ = keyZ + mHalfDataHeight;
        return keyX * 10000 + keyZ;
    }

    public void Clear()
    {
        mDynamicBlockDic.Clear();
    }
}
