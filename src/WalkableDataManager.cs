/*
 * Answers walkability, flight, camera and floor-height questions for one scene, using a grid
 * loaded from a SceneWalkableData asset. Init clears the old data and fills a ground layer (2D
 * arrays of markers, floor heights and space heights) plus dictionaries of per-cell upper-floor
 * data and path points. World positions become cells by flooring x and z by the grid size and
 * adding half the data size, so the grid is centred on the world origin. Floor 0 reads the ground
 * arrays, floor n above 0 reads layer n-1 of the cell's PointWalkableData, and -1 lets the cell
 * pick a floor from a height. Missing data shows up as the 1e+08 height or as blocked or floor 0.
 * Segment tests step from source to destination through the shared scratch fields, and dynamic
 * collision edits the same markers, keyed as row * 10000 + col.
 */
using System;
using System.Collections.Generic;
using XLua;
using UnityEngine;

/// <summary>
/// 寻路数据管理类（单例模式）
/// </summary>
[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class WalkableDataManager
{
    /// <summary>
    /// 是否存在碰撞数据
    /// </summary>
    public bool HaveWalkData = true;

    #region 全局数据

    /// <summary>
    /// 场景宽度
    /// </summary>
    private ushort mSceneWidth;
    /// <summary>
    /// 场景高度
    /// </summary>
    private ushort mSceneHeight;
    /// <summary>
    /// 单元数据宽
    /// </summary>
    private ushort mDataWidth;
    /// <summary>
    /// 单元数据高
    /// </summary>
    private ushort mDataHeight;
    /// <summary>
    /// 总楼层数
    /// </summary>
    private byte mFloorCount;
    /// <summary>
    /// 单元格大小 = 寻路数据精度 / 服务器传输数据精度
    /// </summary>
    private float mGridSize;
    /// <summary>
    /// 移动计算地图半宽
    /// </summary>
    private int mHalfDataWidth;
    /// <summary>
    /// 移动计算地图半高
    /// </summary>
    private int mHalfDataHeight;
    /// <summary>
    /// 主城占据数据数组
    /// </summary>
    public byte[,] MainWalkMarker;
    /// <summary>
    /// 主城承重板块高数据数组
    /// </summary>
    public float[,] MainFloorHeight;
    /// <summary>
    /// 主城活动空间高数据数组
    /// </summary>
    public float[,] MainSpaceHeight;
    /// <summary>
    /// 多楼层寻路数据
    /// </summary>
    public Dictionary<uint, PointWalkableData> WalkableDataDic;
    /// <summary>
    /// 路点寻路数据
    /// </summary>
    public Dictionary<uint, PathPointData> PathPointDataDic;
    /// <summary>
    /// 唯一实例
    /// </summary>
    private static WalkableDataManager _instance;

    #endregion

    #region 检测移动还是临时变量

    /// <summary>
    /// Scratch state for the segment tests that take two positions. These fields live on the shared
    /// instance, so each call overwrites the previous call's values, and two segment tests must not
    /// run interleaved on the same instance.
    /// </summary>
    private Vector3 normalStep = Vector3.zero;
    private float moveDistance;
    private float normalDistance;
    private float distance;
    private int curFloor;
    private int nextFloor;
    /// <summary>
    /// lastX and lastZ hold the camera test's cached unshifted cell; the two-position camera test
    /// passes these fields by ref into the single-position overload.
    /// </summary>
    private int lastX;
    private int lastZ;

    #endregion

    /// <summary>
    /// 构造方法
    /// </summary>
    private WalkableDataManager() { }
    
    /// <summary>
    /// 碰撞数据管理器实例
    /// </summary>
    public static WalkableDataManager Instance
    {
        get
        {
            // Created lazily on first access; every caller then shares this one instance and
            // whatever grid it last loaded.
            if (_instance == null)
            {
                _instance = new WalkableDataManager();
            }

            return _instance;
        }
    }

    /// <summary>
    /// 场景宽度       场景数据面片的宽度，非包围盒的宽度，两者需要独立区分
    /// </summary>
    public ushort SceneWidth
    {
        get
        {
            return mSceneWidth;
        }
    }
    /// <summary>
    /// 场景高度
    /// </summary>
    public ushort SceneHeight
    {
        get
        {
            return mSceneHeight;
        }
    }
    /// <summary>
    /// 单元数据宽
    /// </summary>
    public ushort DataWidth
    {
        get
        {
            return mDataWidth;
        }
    }
    /// <summary>
    /// 单元数据高
    /// </summary>
    public ushort DataHeight
    {
        get
        {
            return mDataHeight;
        }
    }
    /// <summary>
    /// 单元格大小
    /// </summary>
    public float GridSize
    {
        get
        {
            return mGridSize;
        }
    }
    /// <summary>
    /// 总楼层数
    /// </summary>
    public byte FloorCount
    {
        get
        {
            return mFloorCount;
        }
    }
    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="walkableData">寻路数据</param>
    public void Init(UnityEngine.Object walkableData)
    {
        // Destroy drops the previous scene's arrays and dictionaries before the new asset is
        // parsed, so nothing from the old scene survives; if parsing fails they stay null and the
        // queries below return their no-data results (0, false or 1e+08).
        HaveWalkData = true;
        // 清理之前的碰撞数据
        Destroy();

        // 解析寻路配置
        if (ResolveSceneWalkableData(walkableData))
        {
            HaveWalkData = true;
        }

        // Integer division; index 0 maps to world cell -half. For example, DataWidth 1024 gives
        // 512, and with grid size 0.5 the world x -256 floors to cell -512, shifted to row 0.
        // Every world-to-cell conversion depends on these two values, so they are recomputed on
        // each Init.
        mHalfDataWidth = mDataWidth / 2;
        mHalfDataHeight = mDataHeight / 2;
    }
    /// <summary>
    /// 卸载数据
    /// </summary>
    public void Destroy()
    {
        // Only the loaded data is dropped; scene size, data size and grid size keep their old
        // values until the next successful resolve overwrites them.
        MainWalkMarker = null;
        MainFloorHeight = null;
        MainSpaceHeight = null;
        if (WalkableDataDic != null)
        {
            WalkableDataDic.Clear();
            WalkableDataDic = null;
        }
        // 释放自动寻路数据
        if (PathPointDataDic != null)
        {
            PathPointDataDic.Clear();
            PathPointDataDic = null;
        }
        HaveWalkData = true;
    }

    /// <summary>
    /// 解析场景碰撞数据配置
    /// </summary>
    /// <param name="walkableData">碰撞外挂碰撞数据</param>
    private bool ResolveSceneWalkableData(UnityEngine.Object walkableData)
    {
        // Returns false without touching any field when the object is null or is not a
        // SceneWalkableData; each case logs its own error.
        if (walkableData == null)
        {
            LogManager.Instance.LogError("WalkableDataManager.ResolveSceneWalkableData 场景碰撞数据对象为空！");
            return false;
        }
        SceneWalkableData sceneWalkableData = walkableData as SceneWalkableData;
        if (sceneWalkableData == null)
        {
            LogManager.Instance.LogError("WalkableDataManager.ResolveSceneWalkableData 场景碰撞数据加载失败！");
            return false;
        }

        // The data size is the scene size divided by the grid size, truncated to ushort. For
        // example, a 512 x 256 scene with grid size 0.5 gives 1024 x 512 cells. The three ground
        // arrays and every IsExceedIndex check use these values.
        mSceneWidth = sceneWalkableData.SceneWidth;
        mSceneHeight = sceneWalkableData.SceneHeight;
        mFloorCount = sceneWalkableData.MaxFloor;
        mGridSize = sceneWalkableData.GridSize;
        mDataWidth = (ushort)(mSceneWidth / mGridSize);
        mDataHeight = (ushort)(mSceneHeight / mGridSize);
        // 初始化主城寻路数据
        if (sceneWalkableData.MainWalkDataList != null)
        {
            // The outer list index i becomes the row (x) and the inner index j the column (z). All
            // three line lists of a row are read with the same j, so the height lists must be at
            // least as long as WalkMarkerLineList. The list counts must not exceed the computed
            // data size, or the array writes throw.
            MainWalkMarker = new byte[mDataWidth, mDataHeight];
            MainFloorHeight = new float[mDataWidth, mDataHeight];
            MainSpaceHeight = new float[mDataWidth, mDataHeight];
            int findWalkDataListCount = sceneWalkableData.MainWalkDataList.Count;
            for (int i = 0; i < findWalkDataListCount; i++)
            {
                int lineListCount = sceneWalkableData.MainWalkDataList[i].WalkMarkerLineList.Count;
                for (int j = 0; j < lineListCount; j++)
                {
                    MainWalkMarker[i, j] = sceneWalkableData.MainWalkDataList[i].WalkMarkerLineList[j];
                    MainFloorHeight[i, j] = sceneWalkableData.MainWalkDataList[i].FloorHeightLineList[j];
                    MainSpaceHeight[i,j] = sceneWalkableData.MainWalkDataList[i].SpaceHeightLineList[j];
                }
            }
        }
        // 初始化点区域寻路数据
        if (sceneWalkableData.PointWalkDataIndexList != null && sceneWalkableData.WalkableDataList != null)
        {
            // The index list and the data list are paired by position, and keys are written with
            // the indexer, so a duplicate id keeps the last entry. Lookups build ids as row *
            // DataHeight + col, so the stored ids must follow that formula to be found.
            WalkableDataDic = Allocator.CreateDictionary<uint, PointWalkableData>();
            int pointWalkableDataCount = sceneWalkableData.WalkableDataList.Count;            
            for (int i = 0; i < pointWalkableDataCount; i++)
            {
                WalkableDataDic[sceneWalkableData.PointWalkDataIndexList[i]] = sceneWalkableData.WalkableDataList[i];
            }
        }
        // 初始化路点寻路数据
        if (sceneWalkableData.PathPointIndexList != null && sceneWalkableData.FindPathPointList != null)
        {
            // Path points use the same pairing: FindPathPointList[i] is stored under
            // PathPointIndexList[i], with later duplicates overwriting earlier ones, and
            // GetPathPointLinkPoint looks them up by that id.
            PathPointDataDic = Allocator.CreateDictionary<uint, PathPointData>();
            int findPathPointListCount = sceneWalkableData.FindPathPointList.Count;
            for (int i = 0; i < findPathPointListCount; i++)
            {
                PathPointDataDic[sceneWalkableData.PathPointIndexList[i]] = sceneWalkableData.FindPathPointList[i];
            }
        }
        sceneWalkableData = null;
        // True means the asset was read, even when any of the three optional blocks was absent and
        // left null.
        return true;
    }

    /// <summary>
    /// 位置点随机偏移  min是随机偏移min的小范围， offset是随机偏移部分的大范围
    /// </summary>
    /// <param name="worldPosition">位置</param>
    /// <param name="min">最小值</param>
    /// <param name="max">偏移最大值</param>
    /// <param name="step">尝试测试上限</param>
    /// <returns></returns>
    public void GetRandGridPos(ref Vector3 worldPosition, float min, float max, int step = 0)
    {
        // Each axis draws its own value between position+min and position+max. The result
        // therefore lies in a square shifted from the input, not in a ring around it, and y is
        // kept.
        float x1 = worldPosition.x + min;//相对位置偏移最小值
        float x2 = worldPosition.x + max;//相对位置偏移最大值
        float z1 = worldPosition.z + min;
        float z2 = worldPosition.z + max;
        float randX = UnityEngine.Random.Range(x1, x2);//获取偏移范围内随机值
        float randZ = UnityEngine.Random.Range(z1, z2);
        worldPosition = Allocator.CreateVector3(randX, worldPosition.y, randZ);
        // Only marker value 1 causes a redraw. The retry passes the already moved position by ref,
        // so offsets build up from the last draw rather than from the original point. With step
        // starting at 0, calls run for step 0 through 21, at most 22 draws, and the last draw is
        // kept even if it is blocked.
        int walkerType = GetGridType(worldPosition);
        if (walkerType == 1 && step <= 20)//如果为障碍则增加步数重新随机
        {
            step = step + 1;
            GetRandGridPos(ref worldPosition, min, max, step);
        }
    }

    /// <summary>
    /// 获取格子属性
    /// </summary>
    /// <param name="worldPosition">位置</param>
    /// <returns></returns>
    public int GetGridType(Vector3 worldPosition)
    {
        // Returns 0 both when no ground data is loaded and when the position is off the grid, so
        // callers cannot tell either case from a cell whose marker is 0.
        int result = 0;
        if (MainWalkMarker == null)
        {
            return result;
        }
        // Cells are floored, not rounded: with grid size 0.5, x = -3.2 gives -7 and x = 3.2 gives
        // 6. The first range test rejects distant cells before the shift. IsExceedIndex then
        // catches a cell at exactly +half, whose shifted index equals the data size.
        int x = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int z = Mathf.FloorToInt(worldPosition.z / mGridSize);
        if (Math.Abs(x) > mHalfDataWidth || Math.Abs(z) > mHalfDataHeight)
        {
            return result;
        }
        x += mHalfDataWidth;
        z += mHalfDataHeight;
        if (IsExceedIndex(x, z))
        {
            return result;
        }
        result = MainWalkMarker[x, z];
        return result;
    }
    /// <summary>
    /// 获取格子字符串坐标  4位整倍数+4位余数
    /// </summary>
    /// <param name="worldPosition">位置</param>
    /// <returns></returns>
    public int GetGridStr(Vector3 worldPosition)
    {
        // Packs the shifted cell as row * 10000 + col, the same key SetDynamicCollisionSize
        // records and CancelDynamicCollision unpacks. For example, row 505 and col 300 give
        // 5050300. Unpacking only works while col stays below 10000, and 0 is returned both when
        // there is no data and when the input is off the grid.
        if (MainWalkMarker == null)
        {
            return 0;
        }
        int x = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int z = Mathf.FloorToInt(worldPosition.z / mGridSize);
        if (Math.Abs(x) > mHalfDataWidth || Math.Abs(z) > mHalfDataHeight)
        {            
            return 0;
        }
        x += mHalfDataWidth;
        z += mHalfDataHeight;
        return x * 10000 + z;
    }

    /// <summary>
    /// 是否超出格子索引
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <returns></returns>
    public bool IsExceedIndex(int row, int col)
    {
        // Valid rows are 0 to DataWidth-1 and valid columns 0 to DataHeight-1; negative indices
        // count as outside.
        if (row < 0 || col < 0 || row >= mDataWidth || col >= mDataHeight)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取点区域碰撞数据
    /// </summary>
    /// <param name="row">行</param>
    /// <param name="col">列</param>
    /// <returns></returns>
    private PointWalkableData GetPointWalkableData(int row, int col)
    {
        // The cell id is row * DataHeight + col; for example, row 3 and col 5 with DataHeight 1024
        // give 3077. Returns null when no upper-floor data was loaded or the cell has none.
        PointWalkableData result = null;
        if (WalkableDataDic == null)
        {
            return result;
        }
        uint index = (uint)(row * mDataHeight + col);
        WalkableDataDic.TryGetValue(index, out result);
        return result;
    }
    /// <summary>
    /// 此层格子是否可以移动
    /// </summary>
    /// <param name="row">行</param>
    /// <param name="col">列</param>
    /// <param name="floor">第几层</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    private bool GetFloorCanMove(int row, int col, byte floor, byte collisionSize = 1, bool doDynamicCollision = false)
    {
        // Floor 0 reads the ground marker directly, so row and col must already be in range.
        // Floors 1 and up map to layer floor-1 of the cell's point data, and a cell without point
        // data counts as blocked. How a marker byte is read is left to PointWalkableData.IsMove
        // and CanMove.
        if (floor == 0)
        {
            if (MainWalkMarker == null)
            {
                return false;
            }
            byte data = MainWalkMarker[row, col];
            return PointWalkableData.IsMove(data, collisionSize, doDynamicCollision);
        }
        PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
        if (pointWalkableData == null)
        {
            return false;
        }
        return pointWalkableData.CanMove((byte)(floor - 1), collisionSize, doDynamicCollision);
    }

    /// <summary>
    /// 是否有足够的活动空间
    /// </summary>
    /// <param name="row">行</param>
    /// <param name="col">列</param>
    /// <param name="floor">第几层</param>
    /// <param name="diffY">上下高度差</param>
    /// <returns></returns>
    private bool HasMotionSpace(int row, int col, byte floor, float diffY)
    {
        // Passes when the free height at the cell's floor is at least diffY. Floors are numbered
        // as in GetFloorCanMove, and missing data counts as no space.
        if (floor == 0)
        {
            if (MainSpaceHeight == null)
            {
                return false;
            }
            float data = MainSpaceHeight[row, col];
            return data >= diffY;
        }
        PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
        if (pointWalkableData == null)
        {
            return false;
        }
        return pointWalkableData.GetSpaceHeight((byte)(floor - 1)) >= diffY;
    }
    /// <summary>
    /// 获取对应楼层活动空间高度
    /// </summary>
    /// <param name="worldPosition">世界位置</param>
    /// <param name="floor">指定楼层</param>
    /// <returns></returns>
    public float GetMotionSpace(Vector3 worldPosition, int floor = -1)
    {
        // This query does not call IsValidPoint; an off-grid cell or a missing ground array yields
        // the 1e+08 sentinel.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return 1e+08f;
        }
        // With floor -1 the cell's point data picks the floor at worldPosition.y. If that gives 0,
        // or the cell has no point data, the ground space height is used. An explicit floor above
        // 0 also falls back to ground when the cell has no point data.
        if (floor != 0)
        {
            PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
            if (pointWalkableData != null)
            {
                if (floor == -1)
                {
                    floor = pointWalkableData.GetCurHeightToFloor(worldPosition.y);
                }
                if (floor > 0)
                {
                    return pointWalkableData.GetSpaceHeight((byte)(floor - 1));
                }
            }
        }
        if (MainSpaceHeight == null)
        {
            return 1e+08f;
        }
        return MainSpaceHeight[row, col];
    }
    /// <summary>
    /// 获取最可以踩的楼层
    /// </summary>
    /// <param name="row">行</param>
    /// <param name="col">列</param>
    /// <param name="y">当前高度</param>
    /// <returns>楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</returns>
    private byte GetApexFloor(int row, int col, float y)
    {
        // A cell without point data has only the ground, so the answer is floor 0; otherwise
        // PointWalkableData picks the floor from height y.
        PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
        if (pointWalkableData == null)
        {
            return 0;
        }
        return pointWalkableData.GetCurHeightToFloor(y);
    }
    /// <summary>
    /// 获取对应楼层板块高度
    /// </summary>
    /// <param name="row">行</param>
    /// <param name="col">列</param>
    /// <param name="floor">第几层</param>
    /// <returns></returns>
    private float GetFloorHeight(int row, int col, byte floor)
    {
        // 1e+08 is the shared no-data height that IsValidPoint recognises; ground reads need row
        // and col in range.
        if (floor == 0)
        {
            return MainFloorHeight != null ? MainFloorHeight[(int)row, (int)col] : 1e+08f;
        }
        PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
        if (pointWalkableData == null)
        {
            return 1e+08f;
        }
        return pointWalkableData.GetFloorHeight((byte)(floor - 1));
    }
    /// <summary>
    /// 通过坐标位置是否可以行走
    /// </summary>
    /// <param name="x">位置行</param>
    /// <param name="z">位置列</param>
    /// <param name="y">当前位置高度</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="modelHeight">模型高度</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    public bool IsValidForWalk(int x, int z, float y, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
    {
        // The floor under height y is found first. The cell must then have headroom from that
        // floor's surface to the top of the model, and finally the floor's marker must allow
        // movement. For example, y = 10, modelHeight 1.8 and floor height 9.5 need at least 2.3 of
        // space.
        byte floor = GetApexFloor(x, z, y);
        float floorHeight = GetFloorHeight(x, z, floor);
        if(!HasMotionSpace(x, z, floor, (y + modelHeight) - floorHeight))
        {
            return false;
        }        
        return GetFloorCanMove(x, z, floor, (byte)collisionSize, doDynamicCollision);
    }
    /// <summary>
    /// 通过坐标位置是否可以飞行
    /// </summary>
    /// <param name="x">位置行</param>
    /// <param name="z">位置列</param>
    /// <param name="y">当前位置高度</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="modelHeight">模型高度</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    private bool IsValidForFly(int x, int z, float y, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
    {
        // The marker is checked first. The body may then sit at most 1 unit below the floor
        // surface: a y - floorHeight of -1 passes and -1.01 fails. Last, the cell needs space for
        // y + modelHeight above the floor.
        byte floor = GetApexFloor(x, z, y);
        if(!GetFloorCanMove(x, z, floor, (byte)collisionSize, doDynamicCollision))
        {
            return false;
        }
        float floorHeight = GetFloorHeight(x, z, floor);
        if (y - floorHeight < -1)
        {
            return false;
        }
        return HasMotionSpace(x, z, floor, (y + modelHeight) - floorHeight);
    }
    /// <summary>
    /// 通过坐标位置是否可以镜头通过（注意板块概念，镜头不会穿越木板，此处考虑有坑，坑上有按镜头高度建立一豁口）
    /// </summary>
    /// <param name="x">位置行</param>
    /// <param name="z">位置列</param>
    /// <param name="y">当前位置高度</param>
    /// <returns></returns>
    private bool IsValidForCamera(int x, int z, float y)
    {
        // A cell without a valid floor height (1e+08 or -10000) lets the camera through. A point
        // below the floor surface is blocked. Otherwise the space height must reach the camera's
        // height above the floor, with no model height added.
        byte floor = GetApexFloor(x, z, y);
        float floorHeight = GetFloorHeight(x, z, floor);
        if (!IsValidPoint(floorHeight))
        {
            return true;
        }
        if ((y - floorHeight) < 0)
        {
            return false;
        }
        return HasMotionSpace(x, z, floor, (y - floorHeight));
    }

    /// <summary>
    /// 求两个3D点之间是所有经过网格块位置
    /// </summary>
    /// <param name="srcX"></param>
    /// <param name="srcY"></param>
    /// <param name="srcZ"></param>
    /// <param name="dstX"></param>
    /// <param name="dstY"></param>
    /// <param name="dstZ"></param>
    /// <returns></returns>
    private List<Vector3> GetTowPosAllIntersectGrid(int srcX, float srcY, int srcZ,int dstX,float dstY, int dstZ)
    {
        // Bresenham line over the x/z grid, with y spread evenly along it. The longer horizontal
        // axis drives the loop; when z is longer, the lengths are swapped in place by add and
        // subtract, and doSwap makes the decision step move x instead of z. The list holds the
        // start plus one point per major-axis step, xLength+1 points in all. y divides by xLength
        // only inside the loop, so equal endpoints give a single point with no division by zero.
        List<Vector3> allIntersect = Allocator.CreateList<Vector3>();
        int xLength = Math.Abs(dstX - srcX);
        float yLength = Math.Abs(dstY - srcY);
        int zLength = Math.Abs(dstZ - srcZ);
        int xNum = dstX - srcX >= 0 ? 1 : -1;
        int yNum = dstY - srcY >= 0 ? 1 : -1;
        int zNum = dstZ - srcZ >= 0 ? 1 : -1;
        bool doSwap = false;
        if (zLength > xLength)
        {
            zLength += xLength;
            xLength = zLength - xLength;
            zLength -= xLength;
            doSwap = true;
        }
        else
        {
            doSwap = false;
        }
        // p is the error term. When it is not negative the minor axis advances and p drops by
        // 2*major, and every iteration adds 2*minor. For example, (0,0) to (3,1) starts with p =
        // -1 and yields (0,0), (1,0), (2,1), (3,1).
        int p = 2 * zLength - xLength;
        int outX = srcX;
        int outZ = srcZ;
        float outY = srcY;
        var pos = Allocator.CreateVector3((float)outX,outY,(float)outZ);
        allIntersect.Add(pos);
        for (int i = 0; i < xLength; i++)
        {
            if (p >= 0)
            {
                if (doSwap)
                {
                    outX += xNum;
                }
                else
                {
                    outZ += zNum;
                }
                p -= 2 * xLength;
            }
            if (doSwap)
            {
                outZ += zNum;
            }
            else
            {
                outX += xNum;
            }
            p += 2 * zLength;
            // y is srcY plus (i+1)/xLength of the total rise or fall, so the last point reaches
            // dstY up to float rounding.
            outY = srcY + yNum * (i + 1) * yLength / xLength;
            pos = Allocator.CreateVector3((float)outX, outY, (float)outZ);
            allIntersect.Add(pos);
        }
        return allIntersect;
    }

    /// <summary>
    /// 通过世界坐标位置获取踩在哪一层
    /// </summary>
    /// <param name="worldPosition">世界坐标位置</param>
    /// <returns>楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</returns>
    public byte GetApexFloor(Vector3 worldPosition)
    {
        // Off-grid positions report floor 0 instead of failing.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return 0;
        }
        return GetApexFloor(row, col, worldPosition.y);
    }
    /// <summary>
    /// 根据索引获取对应楼层的高度
    /// </summary>
    /// <param name="x">行</param>
    /// <param name="z">列</param>
    /// <param name="floor">第几楼层（主城0,其他正整数）</param>
    /// <returns></returns>
    public float SampleHeight(int x, int z, byte floor = 0)
    {
        // Index-based height lookup with no -1 auto floor, since floor is a byte. A non-zero floor
        // on a cell without point data falls back to the ground height.
        if (IsExceedIndex(x, z))
        {
            return 1e+08f;
        }
        if (floor != 0)
        {
            PointWalkableData pointWalkableData = GetPointWalkableData(x, z);
            if (pointWalkableData != null)
            {
                if (floor > 0)
                {
                    return pointWalkableData.GetFloorHeight((byte)(floor - 1));
                }
            }
        }
        if (MainFloorHeight == null)
        {
            return 1e+08f;
        }
        return MainFloorHeight[x, z];
    }
    /// <summary>
    /// 根据世界坐标位置获取对应楼层的高度
    /// </summary>
    /// <param name="worldPosition">世界坐标位置</param>
    /// <param name="floor">楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</param>
    /// <returns></returns>
    public float SampleHeight(Vector3 worldPosition, ref int floor)
    {
        // Works like the by-value overload below, but floor also reports which floor was used. On
        // exit it is 0 whenever a ground height or the off-grid sentinel is returned, and the
        // resolved or requested upper floor otherwise. Pass -1 to have the floor chosen from
        // worldPosition.y; the walk segment test relies on this to learn the next floor.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            floor = 0;
            return 1e+08f;
        }
        if (floor != 0)
        {
            PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
            if (pointWalkableData != null)
            {
                if (floor == -1)
                {
                    floor = pointWalkableData.GetCurHeightToFloor(worldPosition.y);
                }
                if (floor > 0)
                {
                    return pointWalkableData.GetFloorHeight((byte)(floor - 1));
                }
            }
        }
        // Reset before the ground fallback, so a caller that asked for an upper floor on a cell
        // without point data learns that it got the ground height.
        floor = 0;
        if (MainFloorHeight == null)
        {
            return 1e+08f;
        }
        return MainFloorHeight[row, col];
    }
    /// <summary>
    /// 根据世界坐标位置获取对应楼层的高度
    /// </summary>
    /// <param name="worldPosition">世界坐标位置</param>
    /// <param name="floor">楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</param>
    /// <returns></returns>
    public float SampleHeight(Vector3 worldPosition, int floor = -1)
    {
        // Returns only a height: 1e+08 for off-grid cells or missing ground data. With the default
        // -1 the floor comes from worldPosition.y, which is how IsValidPoint calls it.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return 1e+08f;
        }
        if (floor != 0)
        {
            PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
            if (pointWalkableData != null)
            {
                if (floor == -1)
                {
                    floor = pointWalkableData.GetCurHeightToFloor(worldPosition.y);
                }
                if (floor > 0)
                {
                    return pointWalkableData.GetFloorHeight((byte)(floor - 1));
                }
            }
        }
        if (MainFloorHeight == null)
        {
            return 1e+08f;
        }
        return MainFloorHeight[row, col];
    }
    /// <summary>
    /// 设置动态碰撞尺寸
    /// </summary>
    /// <param name="worldPosition">当前世界位置</param>
    /// <param name="cGrids">将要设置格子合集</param>
    /// <param name="dynamicCollisionSize">动态碰撞尺寸</param>
    /// <param name="floor">楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</param>
    public void SetDynamicCollisionSize(Vector3 worldPosition, List<int> cGrids, int dynamicCollisionSize = 1, int floor = -1)
    {
        // floor must be -1 (chosen from height) or below FloorCount; otherwise nothing changes and
        // cGrids is left as the caller passed it.
        if (floor >= mFloorCount || floor < -1)
        {
            return;
        }
        // Cleared only after the floor check, so on the no-ground-data return below the list comes
        // back empty.
        cGrids.Clear();
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (floor == -1)
        {
            floor = GetApexFloor(row, col, worldPosition.y);
        }
        if (floor == 0 && MainWalkMarker == null)
        {
            return;
        }
        // Marks a (2n+1) x (2n+1) square centred on the cell, where n = dynamicCollisionSize: 1
        // gives 3 x 3 = 9 cells and 0 gives just the centre. Off-grid cells are skipped and not
        // recorded.
        for (int i = -dynamicCollisionSize; i <= dynamicCollisionSize; i++)
        {
            for (int j = -dynamicCollisionSize; j <= dynamicCollisionSize; j++)
            {
                if (IsExceedIndex(i + row, j + col))
                {
                    continue;
                }
                // Each touched cell is recorded as row * 10000 + col, so CancelDynamicCollision
                // can later undo exactly these cells.
                cGrids.Add(((i + row) * 10000) + (j + col));
                if (floor == 0)
                {
                    // The remove flag is false here; CancelDynamicCollision passes true to the
                    // same function on the same key to reverse the change.
                    MainWalkMarker[i + row, j + col] = PointWalkableData.ComputeDynamicCollision(MainWalkMarker[i + row, j + col], false);                    
                }
                else
                {
                    PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
                    if (pointWalkableData != null)
                    {
                        pointWalkableData.SetDynamicCollision((byte)(floor - 1), false);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 返回当前位置所在的格子坐标列表（row  col）
    /// </summary>
    /// <param name="worldPosition"></param>
    /// <returns></returns>
    public List<int> GetRowCol(Vector3 worldPosition)
    {
        // A new two-element list [row, col] after the shift, with no range check, so off-grid
        // positions give indices outside the arrays.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        return new List<int>() { row, col };
    }

    /// <summary>
    /// 获取格子上数据
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="floor"></param>
    /// <returns></returns>
    public byte GetGridData(int row, int col, int floor)
    {
        // floor is not read; the ground marker is returned directly, so ground data must be loaded
        // and row and col must be in range, or the array access throws.
        return MainWalkMarker[row, col];      
    }

    /// <summary>
    /// 设置格子数据
    /// </summary>
    /// <param name="row"></param>
    /// <param name="col"></param>
    /// <param name="marker"></param>
    /// <param name="floor"></param>
    public void SetGridData(int row, int col, byte marker, int floor)
    {
        // Overwrites the whole ground marker byte at the cell; floor is not read, and the same
        // range and loaded-data rules as GetGridData apply.
        MainWalkMarker[row, col] = marker;
    }

    /// <summary>
    /// 取消动态碰撞格子（兼容油漆空格子碰撞）
    /// </summary>
    /// <param name="cancelGrid">取消动态碰撞格位置</param>
    /// <param name="floor">楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</param>
    public void CancelDynamicCollision(int cancelGrid, int floor = -1)
    {
        // Same floor rule as setting. -1 maps to ground here, because a packed grid key carries no
        // height to choose a floor from.
        if (floor >= mFloorCount || floor < -1)
        {
            return;
        }
        if(floor == -1)
        {
            floor = 0;
        }
        if(floor == 0 && MainWalkMarker == null)
        {
            return;
        }
        // Unpacks the row * 10000 + col key; for example, 5050300 gives row 505 and col 300. The
        // key is not range-checked, so it must come from GetGridStr or SetDynamicCollisionSize for
        // the current scene.
        int row = cancelGrid / 10000;
        int col = cancelGrid % 10000;
        if (floor == 0)
        {
            MainWalkMarker[row, col] = PointWalkableData.ComputeDynamicCollision(MainWalkMarker[row, col], true);
        }
        else
        {
            PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
            if (pointWalkableData != null)
            {
                pointWalkableData.SetDynamicCollision((byte)(floor - 1), true);
            }
        }
    }

    /// <summary>
    /// 取消动态碰撞格子（兼容油漆空格子碰撞）
    /// </summary>
    /// <param name="cancelGrids">将要取消设置格子合集</param>
    /// <param name="floor">楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</param>
    public void CancelDynamicCollision(List<int> cancelGrids, int floor = -1)
    {
        // The floor check and the -1 to 0 mapping run once up front; each key is then passed with
        // the resolved floor. An empty list changes nothing.
        if (floor >= mFloorCount || floor < -1)
        {
            return;
        }
        if (floor == -1)
        {
            floor = 0;
        }
        if (floor == 0 && MainWalkMarker == null)
        {
            return;
        }
        for (int i = 0; i < cancelGrids.Count; i++)
        {
            CancelDynamicCollision(cancelGrids[i], floor);
        }
    }

    /// <summary>
    /// 设置动态碰撞
    /// </summary>
    /// <param name="worldPosition">当前世界坐标位置</param>
    /// <param name="dynamicCollisionSize">动态碰撞尺寸</param>
    /// <param name="isRemove">是否删除动态碰撞检测</param>
    /// <param name="floor">楼层坐标区间0-254（0代表主城，1-254代表其他楼层）</param>
    public void SetDynamicCollision(Vector3 worldPosition, int dynamicCollisionSize = 1, bool isRemove = false, int floor = -1)
    {
        // Same square and floor handling as SetDynamicCollisionSize, but the cells are not
        // recorded, and isRemove chooses whether dynamic collision is applied or cleared. Undoing
        // it later needs the same position, size and floor.
        if (floor >= mFloorCount || floor < -1)
        {
            return;
        }
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (floor == -1)
        {
            floor = GetApexFloor(row, col, worldPosition.y);
        }
        if (floor == 0 && MainWalkMarker == null)
        {
            return;
        }
        for (int i = -dynamicCollisionSize; i <= dynamicCollisionSize; i++)
        {
            for (int j = -dynamicCollisionSize; j <= dynamicCollisionSize; j++)
            {
                if (IsExceedIndex(i + row, j + col))
                {
                    continue;
                }
                if (floor == 0)
                {
                    MainWalkMarker[i + row, j + col] = PointWalkableData.ComputeDynamicCollision(MainWalkMarker[i + row, j + col], isRemove);
                }
                else
                {
                    PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
                    if (pointWalkableData != null)
                    {
                        pointWalkableData.SetDynamicCollision((byte)(floor - 1), isRemove);
                    }
                }
            }
        }
    }
    /// <summary>
    /// 通过世界坐标位置是否可以行走
    /// </summary>
    /// <param name="worldPosition">目标位置</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="modelHeight">模型高度</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    public bool IsValidForWalk(Vector3 worldPosition, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
    {
        // IsValidPoint first samples the height with an automatic floor, rejecting off-grid
        // positions and -10000 heights before the cell is computed.
        if (!IsValidPoint(worldPosition))
        {
            return false;
        }
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;

        if (IsExceedIndex(row, col))
        {
            return false;
        }
        return IsValidForWalk(row, col, worldPosition.y, collisionSize, modelHeight, doDynamicCollision);
    }

    /// <summary>
    /// 通过起始坐标位置是否可以行走
    /// </summary>
    /// <param name="srcPos">起始位置</param>
    /// <param name="dstPos">目标位置</param>
    /// <param name="canToPos">可以走到的位置</param>
    /// <param name="canMoveHeight">可以移动的高度差异</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="modelHeight">模型高度</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <param name="isAbsHeight">是否要绝对值计算高度差异</param>
    /// <returns></returns>
    public bool IsValidForWalk(Vector3 srcPos, Vector3 dstPos, out Vector3 canToPos, float canMoveHeight = 1f, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false, bool isAbsHeight = false)
    {
        // canToPos starts at srcPos and only moves to points that passed, so on false it holds the
        // last reachable point; srcPos itself is never tested. curFloor is the floor under srcPos
        // at its given height.
        canToPos = srcPos;
        curFloor = GetApexFloor(srcPos);
        if (!IsValidPoint(dstPos))
        {
            return false;
        }
        // Steps are one grid size long along the 3D direction. If srcPos equals dstPos the
        // direction is zero, the loop is skipped and only dstPos is tested.
        normalStep = (dstPos - srcPos).normalized * mGridSize;
        var vs = srcPos + normalStep;//起始位置加上单位指向量
        moveDistance = Vector3.Distance(srcPos, vs);//和起始位置的距离
        // Example with grid size 0.5 and distance 1.7: intermediate checks run at 0.5, 1.0 and
        // 1.5, the loop stops at 2.0 because 1.7 - 2.0 is not above 0.1, and dstPos is tested
        // last. A destination within 0.1 of the last step is not sampled twice.
        distance = Vector3.Distance(srcPos, dstPos);
        normalDistance = moveDistance;//和起始位置的距离

        // 如果距离大于一个格子或者距离不是小于0.1米
        while (moveDistance > (mGridSize - 0.1f) && distance - moveDistance > 0.1f)
        {
            // Each sample must first pass the single-point walk test. Its y is then snapped to the
            // sampled floor height, and nextFloor records which floor that was. The next step adds
            // normalStep to the snapped point, so the samples follow the floor surface.
            if (!IsValidForWalk(vs, collisionSize, modelHeight, doDynamicCollision))
            {
                return false;
            }
            // 判断是否可以通过或可站立的区块
            nextFloor = -1;
            //得到vector3的y坐标
            vs.y = SampleHeight(vs, ref nextFloor);
            // 是否绝对值处理坐标
            float heightDif = isAbsHeight ? Math.Abs(vs.y - canToPos.y) : vs.y - canToPos.y;

            // 默认玩家向下走
            if (heightDif > canMoveHeight)
            {
                // A rise from the last accepted point greater than canMoveHeight stops the walk;
                // with isAbsHeight the same limit also applies to drops.
                return false;
            }
            heightDif = isAbsHeight ? Math.Abs(canToPos.y - vs.y) : canToPos.y - vs.y;
            // 如果下一层楼小于当前层楼
            if (curFloor > nextFloor && heightDif > canMoveHeight && HaveDataByFloor(vs, curFloor))
            {
                // A drop greater than canMoveHeight is rejected only when the step lands on a
                // lower floor and the new cell still has the floor being left (HaveDataByFloor).
                // Stepping off the edge of an upper floor that does not cover the new cell is
                // allowed.
                return false;
            }
            // Only here do canToPos and curFloor move forward.
            canToPos = vs;
            curFloor = nextFloor;
            vs += normalStep;
            moveDistance += normalDistance;
        }
        if (!IsValidForWalk(dstPos, collisionSize, modelHeight, doDynamicCollision))
        {
            return false;
        }
        // -1 asks SampleHeight to choose the destination's floor from dstPos.y and report it back,
        // so the same climb and drop rules as the intermediate steps apply to the destination.
        nextFloor = -1;
        dstPos.y = SampleHeight(dstPos, ref nextFloor);
        float dstHeightDif = isAbsHeight ? Math.Abs(dstPos.y - canToPos.y) : dstPos.y - canToPos.y;
        if (dstHeightDif > canMoveHeight)
        {
            return false;
        }
        dstHeightDif = isAbsHeight ? Math.Abs(canToPos.y - dstPos.y) : canToPos.y - dstPos.y;
        if (curFloor > nextFloor && dstHeightDif > canMoveHeight && HaveDataByFloor(dstPos, curFloor))
        {
            return false;         
        }
        // On success canToPos is dstPos with its y replaced by the sampled floor height.
        canToPos = dstPos;
        return true;
    }

    /// <summary>
    /// 通过世界坐标位置是否可以飞行
    /// </summary>
    /// <param name="worldPosition">目标位置</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="modelHeight">模型高度</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    public bool IsValidForFly(Vector3 worldPosition, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
    {
        if (!IsValidPoint(worldPosition))
        {
            return false;
        }
        // Same flooring and shift as the walk overload; the row and col reach the private flight
        // test only after IsValidPoint and the range check.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return false;
        }
        return IsValidForFly(row, col, worldPosition.y, collisionSize, modelHeight, doDynamicCollision);
    }

    /// <summary>
    /// 通过起始坐标位置是否可以飞行
    /// </summary>
    /// <param name="srcPos">起始位置</param>
    /// <param name="dstPos">目标位置</param>
    /// <param name="canToPos">可以走到的位置</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="modelHeight">模型高度</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    public bool IsValidForFly(Vector3 srcPos, Vector3 dstPos, out Vector3 canToPos, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
    {
        // No height continuity is checked between steps; each point is judged on its own with its
        // interpolated y, and canToPos is the last point that passed, or srcPos.
        canToPos = srcPos;
        if (!IsValidPoint(dstPos))
        {
            return false;
        }
        normalStep = (dstPos - srcPos).normalized * mGridSize;
        var vs = srcPos + normalStep;
        moveDistance = Vector3.Distance(srcPos, vs);
        distance = Vector3.Distance(srcPos, dstPos);
        normalDistance = moveDistance;
        // Like the walk test, this loop compares against slightly under one cell, so every
        // intermediate cell is tested before the destination.
        while (moveDistance > (mGridSize - 0.1f) && distance - moveDistance > 0.1f)
        {
            if (!IsValidForFly(vs, collisionSize, modelHeight, doDynamicCollision))
            {
                return false;
            }
            canToPos = vs;
            vs += normalStep;
            moveDistance += normalDistance;
        }
        if (!IsValidForFly(dstPos, collisionSize, modelHeight, doDynamicCollision))
        {
            return false;
        }
        canToPos = dstPos;
        return true;
    }

    /// <summary>
    /// 通过世界坐标位置是否可以镜头通过
    /// </summary>
    /// <param name="worldPosition">目标位置</param>
    /// <param name="lastX">上一次的位置X</param>
    /// <param name="lastZ">上一次的位置Z</param>
    /// <returns></returns>
    public bool IsValidForCamera(Vector3 worldPosition, ref int lastX, ref int lastZ)
    {
        // The cache uses the unshifted cell. A position in the same cell as the previous call
        // returns true without testing again, and the ref values are updated before the shift.
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        if (row == lastX && col == lastZ)
        {
            return true;
        }
        lastX = row;
        lastZ = col;
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return false;
        }
        return IsValidForCamera(row, col, worldPosition.y);
    }

    /// <summary>
    /// 通过起始坐标位置是否可以镜头通过
    /// </summary>
    /// <param name="srcPos">起始位置</param>
    /// <param name="dstPos">目标位置</param>
    /// <param name="canToPos">可以走到的位置</param>
    /// <returns></returns>
    public bool IsValidForCamera(Vector3 srcPos, Vector3 dstPos, float speed, out Vector3 canToPos)
    {
        // Steps are one world unit scaled by speed, not grid size. The first probe sits one unit
        // from srcPos, and lastX/lastZ are primed with its cell, so that probe passes from the
        // cache. For example, distance 5 and speed 2 give probes at 1 and 3; the loop stops when
        // moveDistance reaches 5, and then dstPos is tested.
        normalStep = (dstPos - srcPos).normalized;
        canToPos = srcPos + normalStep;
        distance = Vector3.Distance(srcPos, dstPos);
        moveDistance = Vector3.Distance(srcPos, canToPos);
        lastX = Mathf.FloorToInt(canToPos.x / mGridSize);
        lastZ = Mathf.FloorToInt(canToPos.z / mGridSize);//上一次的位置Z
        normalStep = normalStep * speed;
        normalDistance = moveDistance * speed;
       
        // If srcPos equals dstPos the direction is zero, moveDistance is 0, and only dstPos is
        // tested.
        while (moveDistance > 0.9f && distance - moveDistance > 0.1f)
        {
            if (!IsValidForCamera(canToPos, ref lastX, ref lastZ))
            {
                return false;
            }
            // canToPos is advanced before it is tested. On a false return it is therefore the
            // probe that failed, or the untested last probe when dstPos fails, not the last
            // passing point as in the walk test.
            canToPos = canToPos + normalStep;
            moveDistance += normalDistance;
        }
        if (!IsValidForCamera(dstPos, ref lastX, ref lastZ))
        {
            return false;
        }
        canToPos = dstPos;
        return true;
    }

    /// <summary>
    /// 通过世界坐标位置是否可以move（镜头震动参考）
    /// </summary>
    /// <param name="worldPosition">目标位置</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    public bool IsValidForMove(Vector3 worldPosition, int collisionSize = 1, bool doDynamicCollision = false)
    {
        // Ignores height and headroom: it only picks the floor under y and checks that floor's
        // marker.
        if (!IsValidPoint(worldPosition))
        {
            return false;
        }
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return false;
        }
        return GetFloorCanMove(row, col, GetApexFloor(row, col, worldPosition.y), (byte)collisionSize, doDynamicCollision);
    }

    /// <summary>
    /// 通过起始坐标位置是否可以move
    /// </summary>
    /// <param name="srcPos">起始位置</param>
    /// <param name="dstPos">目标位置</param>
    /// <param name="canToPos">可以走到的位置</param>
    /// <param name="collisionSize">碰撞尺寸</param>
    /// <param name="doDynamicCollision">是否执行动态碰撞检测</param>
    /// <returns></returns>
    public bool IsValidForMove(Vector3 srcPos, Vector3 dstPos, out Vector3 canToPos, int collisionSize = 1, bool doDynamicCollision = false)
    {
        // Same stepping as the walk and fly segment tests, with only the marker check at each
        // one-grid step; canToPos is the last point that passed, or srcPos.
        canToPos = srcPos;
        if (!IsValidPoint(dstPos))
        {
            return false;
        }
        normalStep = (dstPos - srcPos).normalized * mGridSize;
        var vs = srcPos + normalStep;
        moveDistance = Vector3.Distance(srcPos, vs);
        distance = Vector3.Distance(srcPos, dstPos);
        normalDistance = moveDistance;
        while (moveDistance > (mGridSize - 0.1f) && distance - moveDistance > 0.1f)
        {
            if (!IsValidForMove(vs, collisionSize, doDynamicCollision))
            {
                return false;
            }
            canToPos = vs;
            vs += normalStep;
            moveDistance += normalDistance;
        }
        if (!IsValidForMove(dstPos, collisionSize, doDynamicCollision))
        {
            return false;
        }
        canToPos = dstPos;
        return true;
    }
    /// <summary>
    /// 返回当前位置点的ID
    /// </summary>
    /// <param name="x">行</param>
    /// <param name="z">列</param>
    /// <returns></returns>
    public uint GetPointIndex(int x, int z)
    {
        // Same id formula as the point-data dictionary; for example, DataHeight 512, x 2 and z 7
        // give 1031. With no range check, ids only make sense for in-range cells.
        return (uint)(x * mDataHeight + z);
    }
    /// <summary>
    /// 获取路点链接点位所有点位ID
    /// </summary>
    /// <param name="index">路点ID</param>
    /// <returns></returns>
    public List<uint> GetPathPointLinkPoint(uint index)
    {
        // Returns null when no path-point data is loaded or the id is absent; otherwise the
        // point's CurPointToPointIndexList.
        if (PathPointDataDic == null)
        {
            return null;
        }
        PathPointData pathPointData = null;
        // 如果不存在此点（查找路点会根据距离找寻点最近的路点，所以当前不存在的概率的很小的）
        if (!PathPointDataDic.TryGetValue(index, out pathPointData) && pathPointData == null)
        {
            return null;
        }
        return pathPointData.CurPointToPointIndexList;
    }
    /// <summary>
    /// 计算当前点到中心
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    public Vector3 GetPointToWorldPoint(Vector3 position)
    {
        // Turns cell indices held in x and z back into world units by undoing the half-size shift
        // and multiplying by grid size, with gridSize/2 added in index units before scaling. For
        // example, grid size 0.5, half 512 and index 505 give (505 - 512 + 0.25) * 0.5 = -3.375; y
        // passes through unchanged.
        position.x = (position.x - mHalfDataWidth + (mGridSize / 2f)) * mGridSize;
        position.z = (position.z - mHalfDataHeight + (mGridSize / 2f)) * mGridSize;
        return position;
    }
    /// <summary>
    /// 当期位置在层数内是否有数据
    /// </summary>
    /// <param name="worldPosition"></param>
    /// <param name="floor"></param>
    /// <returns></returns>
    public bool HaveDataByFloor(Vector3 worldPosition, int floor)
    {
        // The ground always counts as present. For upper floors, off-grid cells and cells without
        // point data report false; otherwise HaveFloor checks layer floor-1.
        if (floor == 0)
        {
            return true;
        }
        int row = Mathf.FloorToInt(worldPosition.x / mGridSize);
        int col = Mathf.FloorToInt(worldPosition.z / mGridSize);
        row += mHalfDataWidth;
        col += mHalfDataHeight;
        if (IsExceedIndex(row, col))
        {
            return false;
        }
        PointWalkableData pointWalkableData = GetPointWalkableData(row, col);
        if (pointWalkableData == null)
        {
            return false;
        }
        return pointWalkableData.HaveFloor((byte)(floor - 1));
    }

    /// <summary>
    /// 获取地面高度是否是有效值
    /// </summary>
    /// <param name="worldPosition"></param>
    /// <returns></returns>
    public bool IsValidPoint(Vector3 worldPosition)
    {
        //获取该位置所在楼层的高度
        var y = SampleHeight(worldPosition, -1);
        //超出寻路范围          //支撑架子周围区域非寻路区域
        return y != 1e+08f && y != -10000;
    }

    /// <summary>
    /// 获取地面高度是否是有效值
    /// </summary>
    /// <param name="height">高度</param>
    /// <returns></returns>
    public bool IsValidPoint(float height)
    {
        // Lets callers test a height they already sampled. 1e+08 comes from literal returns in
        // this class, so exact float equality matches it.
        if (height == 1e+08f || height == -10000)
        {
            return false;
        }
        return true;
    }
}
