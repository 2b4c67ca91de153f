/*
 * Stores walk data for one point, floor by floor, as three lists indexed from 0: a collision
 * marker byte, a floor height and a space height. Setters create a list on first use and then
 * overwrite or append, and getters return default constants past the end. Marker bytes are tested
 * by the static IsMove and edited by ComputeDynamicCollision. CanMove and SetDynamicCollision
 * apply those to one floor's entry.
 */
using System;
using System.Collections.Generic;
using XLua;

[LuaCallCSharp]
[Hotfix]
[Serializable]
public class PointWalkableData
{
    public const float INVALID_HEIGHT = -10000;
    public const float ERROR_VALUE = -1.0f;
    public const byte DEF_MARKER = 255;
    public const float DEF_HEIGHT = 100000000.0f;
    public const float DEF_SPACE = 100000000.0f;
    public const UInt16 DIGIT = 100;
    /// <summary>
    /// Marker bit layout: bit 7 is the dynamic-collision flag, bit 6 marks a path point, and
    /// UNIT_SIZE masks bits 0 to 2 (value 7).
    /// </summary>
    public const byte DYNAMIC_COLLISION = (1 << 7);
    public const byte UNIT_SIZE = (1 << 2) + (1 << 1) + (1 << 0);
    public const byte PATH_POINT = (1 << 6);

    /// <summary>
    /// 每一层的碰撞信息
    /// 0000 0000
    /// X		动态碰撞点
    ///  XXX 	的是该高度之上移动方向的碰撞信息
    ///     XXX	的是该高度之下移动方向的碰撞信息
    /// 3 个标志位 的含义是: 1表示有碰撞  0 表示 无碰撞
    /// </summary>
    public List<byte> WalkMarker = null; // 0xff 无效值

    /// <summary>
    /// 每一层的地板高度
    /// </summary>
    public List<float> FloorHeight = null;

    /// <summary>
    /// 当前点的空间高度
    /// </summary>
    public List<float> SpaceHeight = null;

    public PointWalkableData()
    {
    }

    /// <summary>
    /// Counts floors by marker entries only, so a point with heights but a null marker list reports
    /// 0.
    /// </summary>
    public int CurPointSumFloor
    {
        get
        {
            if (WalkMarker == null)
            {
                return 0;
            }

            return WalkMarker.Count;
        }
    }

    public void SetWalkMarker(byte floor, byte walkType)
    {
        if (WalkMarker == null)
        {
            WalkMarker = Allocator.CreateList<byte>();
        }

        // Past the end the value is appended and lands at index Count rather than at floor, so an
        // empty list given floor 2 stores it at index 0. The two height setters follow the same
        // rule.
        if (WalkMarker.Count <= floor)
        {
            WalkMarker.Add(walkType);
        }
        else
        {
            WalkMarker[floor] = walkType;
        }
    }

    public void SetFloorHeight(byte floor, float height)
    {
        if (FloorHeight == null)
        {
            FloorHeight = Allocator.CreateList<float>();
        }

        if (FloorHeight.Count <= floor)
        {
            FloorHeight.Add(height);
        }
        else
        {
            FloorHeight[floor] = height;
        }
    }

    public void SetSpaceHeight(byte floor, float space)
    {
        if (SpaceHeight == null)
        {
            SpaceHeight = Allocator.CreateList<float>();
        }

        if (SpaceHeight.Count <= floor)
        {
            SpaceHeight.Add(space);
        }
        else
        {
            SpaceHeight[floor] = space;
        }
    }

    /// <summary>
    /// Out-of-range floors return 0xff, the same value as DEF_MARKER, and IsMove treats that as
    /// blocked for any nonzero collision size.
    /// </summary>
    public byte GetWalkMarker(byte floor = 0)
    {
        if (floor >= WalkMarker.Count)
        {
            return 0xff;
        }

        return WalkMarker[floor];
    }

    public float GetFloorHeight(byte floor = 0)
    {
        if (floor >= FloorHeight.Count)
        {
            return DEF_HEIGHT;
        }

        return FloorHeight[floor];
    }

    public float GetSpaceHeight(byte floor = 0)
    {
        if (floor >= SpaceHeight.Count)
        {
            return DEF_SPACE;
        }

        return SpaceHeight[floor];
    }

    public void ClearPoint()
    {
        if (WalkMarker != null)
        {
            WalkMarker.Clear();
            WalkMarker = null;
        }

        if (FloorHeight != null)
        {
            FloorHeight.Clear();
            FloorHeight = null;
        }

        if (SpaceHeight != null)
        {
            SpaceHeight.Clear();
        }
    }

    /// <summary>
    /// 根据高度计算所在的层 (从 1 开始, 0 表示没有层)
    /// </summary>
    /// <param name="y"></param>
    /// <returns></returns>
    public byte GetCurHeightToFloor(float y)
    {
        if (FloorHeight == null)
        {
            return 0;
        }

        // Scans from the top floor down and returns the first floor whose height is at most one
        // unit above y, as a 1-based number. With heights [0, 5], y = 4.5 gives 2 (4.5 - 5 = -0.5
        // >= -1), y = 3 gives 1 and y = -2 gives 0.
        int lastFloor = FloorHeight.Count - 1;
        for (int i = lastFloor; i >= 0; i--)
        {
            if (y - FloorHeight[i] >= ERROR_VALUE)
            {
                return (byte)(i + 1);
            }
        }

        return 0;
    }

    /// <summary>
    /// 可能是true  但是可能没有权限
    /// </summary>
    /// <param name="floor"></param>
    /// <param name="collisionSize"></param>
    /// <param name="doDynamicCollision"></param>
    /// <returns></returns>
    public bool CanMove(byte floor, byte collisionSize = 1, bool doDynamicCollision = false)
    {
        // The floor argument here is 0-based, unlike the 1-based result of GetCurHeightToFloor.
        if (WalkMarker == null || WalkMarker.Count <= floor)
        {
            return false;
        }

        return IsMove(WalkMarker[floor], collisionSize, doDynamicCollision);
    }

    public static bool IsMove(byte blockMarker, byte collisionSize = 1, bool doDynamicCollision = false)
    {
        //  没有任何碰撞点
        if (blockMarker == 0)
        {
            return true;
        }

        // In dynamic mode only a marker exactly equal to PATH_POINT passes; any other nonzero bit,
        // including the dynamic flag, blocks.
        if (doDynamicCollision)
        {
            // 允许动态碰撞点
            if (blockMarker == PATH_POINT)
            {
                //  路点不会影响所在层的移动 （水路两栖）
                return true;
            }

            return false;
        }

        // Otherwise only the bits in collisionSize are tested, so marker 0x81 blocks size 1 but
        // allows size 2, since bit 7 is outside that mask.
        return (blockMarker & collisionSize) == 0;
    }

    /// <summary>
    /// 动态碰撞 将该层可以移动的点 删除掉动态碰撞点
    /// </summary>
    /// <param name="floor"></param>
    public void SetDynamicCollision(byte floor, bool isRemove = false)
    {
        if (floor >= WalkMarker.Count)
        {
            return;
        }

        var walkMarker = WalkMarker[floor];
        WalkMarker[floor] = ComputeDynamicCollision(walkMarker, isRemove);
    }

    /// <summary>
    /// Sets or clears only bit 7, so 0x05 becomes 0x85, and removing it from 0x85 gives 0x05 again.
    /// </summary>
    public static byte ComputeDynamicCollision(byte marker, bool isRemove = false)
    {
        if (isRemove)
        {
            return (byte)(marker & (~DYNAMIC_COLLISION));
        }

        return (byte)(marker | DYNAMIC_COLLISION);
    }

    /// <summary>
    /// 判断是否有这几层
    /// </summary>
    /// <param name="floor"></param>
    /// <returns></returns>
    public bool HaveFloor(byte floor)
    {
        return WalkMarker.Count > floor;
    }
}
