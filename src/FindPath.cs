/*
 * Finds a walking route between two world positions on the grid held by WalkableDataManager. It
 * tries a straight walk first; otherwise it joins several Maze grid searches into one list of
 * world points. Both request methods share the static lists and cell indices below, so each clears
 * them on entry and a second request overwrites the first one's results. A request converts
 * positions to cells and runs a forward and a reverse search. It then links the start and end to
 * the cells where those searches stopped, searches between those two cells and trims redundant end
 * cells. Finally it converts the cells to world points and checks them for a cell held by an
 * occupying NPC.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class FindPath
{
	/// <summary>
	/// Set false at the start of each request and true once any route, even a partial one, is
	/// written to paths; the early exits for missing walk data or an out-of-range cell leave it
	/// false.
	/// </summary>
	public static bool FindPathResult = false;
	/// <summary>
	/// Final route in world space; it is the list handed to callbacks and is cleared by the next
	/// request, so a caller must copy it to keep it.
	/// </summary>
	static List<Vector3>  paths      = Allocator.CreateList<Vector3>(0);
	/// <summary>
	/// Cells from the forward search, stored as x and z of a Vector3; its last entry is the
	/// junction cell on the start side.
	/// </summary>
	static List<Vector3>  startPaths = Allocator.CreateList<Vector3>(0);

	/// <summary>
	/// Cells of the search between the two junction cells.
	/// </summary>
	static List<Vector3>  pointPaths = Allocator.CreateList<Vector3>(0);
	/// <summary>
	/// Cells from the reverse search; its first entry is the junction cell on the end side.
	/// </summary>
	static List<Vector3>  endPaths = Allocator.CreateList<Vector3>(0);
	/// <summary>
	/// Cells linking the start cell to the start-side junction; a single entry holding the start
	/// cell means a straight walk reaches the junction.
	/// </summary>
	static List<Vector3>  newStartPaths = Allocator.CreateList<Vector3>(0);
	/// <summary>
	/// Cells linking the destination cell to the end-side junction; a single entry means a straight
	/// walk reaches it.
	/// </summary>
	static List<Vector3>  newEndPaths = Allocator.CreateList<Vector3>(0);


	/// <summary>
	/// Half the grid size in cells, added to a floored world coordinate to get an array index and
	/// subtracted to go back.
	/// </summary>
	static int mHalfDataWidth   = 0;
	static int mHalfDataHeight  = 0;
	/// <summary>
	/// Created once by Init and reused by every later request.
	/// </summary>
	static Maze maze            = null;
	static int srcX = 0;
	static int srcZ = 0;
	static int dstX = 0;
	static int dstZ = 0;


	/// <summary>
	/// Receives the shared paths list, which is empty when the request failed early.
	/// </summary>
	public delegate void PathFindCallBack(List<Vector3> paths );
    /// <summary>
    /// Receives the last point kept after the route was cut at an occupied cell.
    /// </summary>
    public delegate void PathFindBreakCallBack(Vector3 vec);

	
	/// <summary>
	/// Returns false without touching state when no walk data is loaded; otherwise it refreshes the
	/// half sizes from the current data dimensions.
	/// </summary>
	public static bool Init()
	{
		if (!WalkableDataManager.Instance.HaveWalkData)
        {			
            return false;
        }

		mHalfDataWidth = WalkableDataManager.Instance.DataWidth / 2;
		mHalfDataHeight = WalkableDataManager.Instance.DataHeight / 2;
		if (maze == null)
        {
			maze = new Maze();
		}
		return true;
	}

	//寻路有占位怪物路径
	public static bool RequestPathsOcc(Vector3 startPos, Vector3 endPos, bool IsIgnoreCorner,
        int collisionSize, float modelHeight, float canMoveHeight, bool doDynamicCollision = false)
    {
        FindPathResult = false;
		paths.Clear();
		startPaths.Clear();
		pointPaths.Clear();
		endPaths.Clear();
		newStartPaths.Clear();
		newEndPaths.Clear();

		// Continues when Init succeeds or when a Maze survives from an earlier call; in the second
		// case the half sizes are the ones stored by that earlier call.
		if (!Init() && maze == null)
		{
			return false;
		}

		// World to cell: with GridSize 0.5 and DataWidth 200, x = -3.2 gives FloorToInt(-6.4) =
		// -7, plus 100 gives index 93. Flooring rather than truncating keeps negative coordinates
		// in the correct cell.
		srcX = Mathf.FloorToInt(startPos.x/WalkableDataManager.Instance.GridSize);
		srcZ = Mathf.FloorToInt(startPos.z/WalkableDataManager.Instance.GridSize);

		dstX = Mathf.FloorToInt(endPos.x/WalkableDataManager.Instance.GridSize);
		dstZ = Mathf.FloorToInt(endPos.z/WalkableDataManager.Instance.GridSize);
		
		srcX += mHalfDataWidth;
		srcZ += mHalfDataHeight;
		dstX += mHalfDataWidth;
		dstZ += mHalfDataHeight;

		// Either cell outside the grid ends the request with an empty route.
		if(WalkableDataManager.Instance.IsExceedIndex(srcX,srcZ) || WalkableDataManager.Instance.IsExceedIndex(dstX,dstZ))
		{
			return false;
		}
		
		var pos = Vector3.zero;
		// Straight-walk test with collision size 1, height 1 and no dynamic collision. If it
		// passes, the route is just the two original positions, which keep their own heights.
		if(WalkableDataManager.Instance.IsValidForWalk(startPos, 
			endPos, 
			out pos,
			canMoveHeight,
			1,
			1f,
			false,
			true))
		{
			paths.Add(startPos);
			paths.Add(endPos);
			FindPathResult = true;
			// The return value only reports an occupied point on the route, so every early exit
			// returns false.
			return false;
		}

		var startPoint = PointPool.GetPoint();
		var endPoint = PointPool.GetPoint();
		
		startPoint.X = srcX;
		startPoint.Z = srcZ;

		endPoint.X = dstX;
		endPoint.Z = dstZ;

		// Forward search into startPaths. Its boolean result acts as a stop signal: an empty
		// result or a stop makes whatever cells were found the final route.
		bool isBreak =  maze.RequestPath(startPoint,
			endPoint,
			ref startPaths,
			true, 
			IsIgnoreCorner,
			collisionSize,
			modelHeight,
			canMoveHeight,
			doDynamicCollision,
			true);

		if(startPaths.Count < 1 || isBreak)
		{
			PointToWorldPoint(ref paths, ref startPaths);
			FindPathResult = true;
			return false;
		}

		PointPool.RemovePoint(endPoint);

		startPoint = PointPool.GetPoint();
		
		startPoint.X = srcX;
		startPoint.Z = srcZ;

		endPoint = PointPool.GetPoint();

		endPoint.X = dstX;
		endPoint.Z = dstZ;

		// Reverse search from the destination cell toward the source cell, into endPaths, with the
		// direction flag false.
		isBreak =  maze.RequestPath(endPoint, 
			startPoint,
			ref endPaths,
			false,
			IsIgnoreCorner,
			collisionSize,
			modelHeight,
			canMoveHeight,
			doDynamicCollision,
			true);

		if(endPaths.Count < 1 || isBreak)
		{
			PointToWorldPoint(ref paths, ref endPaths);
			FindPathResult = true;
			return false;
		}


		#region 检测起点
		PointPool.RemovePoint(startPoint);

		var start = PointPool.GetPoint();
		// Cell indices live in the x and z of a Vector3, so they are cast back to int.
		start.X = (int)startPaths[startPaths.Count - 1].x;
		start.Z = (int)startPaths[startPaths.Count - 1].z;

		var test = Vector3.zero;

		// Converts the junction cell to world space at the cell's low corner, without the
		// half-cell offset PointToWorldPoint adds, with height sampled from the walk data.
		test.x = (start.X - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
		test.y = WalkableDataManager.Instance.SampleHeight(start.X, start.Z, 0);
		test.z = (start.Z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;

		// If the start position can walk straight to the junction with the real collision
		// settings, only the start cell is kept. Otherwise a search from the start cell to the
		// junction fills newStartPaths, and its last entry is dropped.
		if (WalkableDataManager.Instance.IsValidForWalk(startPos, 
			test, 
			out pos, canMoveHeight, 
			collisionSize,
			modelHeight,
			doDynamicCollision,
			true))
		{
			LogManager.Instance.Log(WalkableDataManager.Instance.GetGridType(test));
			// y is 0 because only x and z are read back as cell indices.
			newStartPaths.Add(Allocator.CreateVector3(srcX,0,srcZ));
		}
		else
		{
			startPoint = PointPool.GetPoint();
			startPoint.X = srcX;
			startPoint.Z = srcZ;

			maze.RequestPath(startPoint, 
				start,
				ref newStartPaths,
				true, 
				IsIgnoreCorner,
				collisionSize,
				modelHeight,
				canMoveHeight,
				doDynamicCollision,
				false);

			newStartPaths.RemoveAt(newStartPaths.Count - 1);
		}
		PointPool.RemovePoint(start);
		#endregion

		#region 检测终点
		var end = PointPool.GetPoint();
		// The end side uses the first entry of endPaths as its junction and mirrors the start-side
		// check from the destination position.
		end.X = (int)endPaths[0].x;
		end.Z = (int)endPaths[0].z;

		test.x = (end.X - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
		test.y = WalkableDataManager.Instance.SampleHeight(end.X, end.Z, 0);
		test.z = (end.Z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;

		if (WalkableDataManager.Instance.IsValidForWalk(endPos, 
			test, 
			out pos, canMoveHeight,
			collisionSize,
			modelHeight,
			doDynamicCollision,
			true))
		{
			newEndPaths.Add(Allocator.CreateVector3(dstX,0,dstZ));
		}
		else
		{
			endPoint = PointPool.GetPoint();
			endPoint.X = dstX;
			endPoint.Z = dstZ;

			maze.RequestPath(endPoint,
				end,
				ref newEndPaths,
				false, 
				IsIgnoreCorner,
				collisionSize,
				modelHeight,
				canMoveHeight,
				doDynamicCollision,
				false);

			newEndPaths.RemoveAt(0);
		}
		PointPool.RemovePoint(end);
		#endregion


		startPoint = PointPool.GetPoint();
		endPoint = PointPool.GetPoint();

		startPoint.X = (int)startPaths[startPaths.Count - 1].x;
		startPoint.Z = (int)startPaths[startPaths.Count - 1].z;

		endPoint.X = (int)endPaths[0].x;
		endPoint.Z = (int)endPaths[0].z;

		// Search between the two junction cells using the Maze's default options.
		maze.RequestPath(endPoint, 
			startPoint,
			ref pointPaths);

		// When the start links straight to its junction and startPos can also reach the second
		// cell of pointPaths directly, the first cell is redundant. Example: pointPaths A, B, C
		// with B reachable leaves B, C.
		if(newStartPaths.Count == 1 && pointPaths.Count > 1)
		{
			test.x = (pointPaths[1].x - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
			test.y = WalkableDataManager.Instance.SampleHeight((int)pointPaths[1].x, (int)pointPaths[1].z, 0);
			test.z = (pointPaths[1].z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;
 
			if( WalkableDataManager.Instance.IsValidForWalk(startPos, test, out pos, canMoveHeight, collisionSize, modelHeight, doDynamicCollision, true))
			{
				pointPaths.RemoveAt(0);
			}
		}

		// Mirror trim on the end side: the last cell is removed if endPos reaches it directly.
		if(newEndPaths.Count == 1 && pointPaths.Count > 1)
		{
			test.x = (pointPaths[pointPaths.Count - 1].x - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
			test.y = WalkableDataManager.Instance.SampleHeight((int)pointPaths[pointPaths.Count - 1].x, (int)pointPaths[pointPaths.Count - 1].z, 0);
			test.z = (pointPaths[pointPaths.Count - 1].z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;
			
			if( WalkableDataManager.Instance.IsValidForWalk(endPos, test, out pos, canMoveHeight, collisionSize, modelHeight, doDynamicCollision, true))
			{
				pointPaths.RemoveAt(pointPaths.Count - 1);
			}

		}

		// Appending start link, middle and end link in this order gives one continuous route; each
		// call clears its input list.
		PointToWorldPoint(ref paths, ref newStartPaths);
		PointToWorldPoint(ref paths, ref pointPaths);
		PointToWorldPoint(ref paths, ref newEndPaths);
		FindPathResult = true;

		//截取路径
        int breakIndex = -1;
        // Scans the world points in order and records the first one whose grid value
        // OcclusionNpcGroup marks as occupied.
        for (int i = 0;i < paths.Count; i++)
        {
            int value = 0;
            value = WalkableDataManager.Instance.GetGridStr(paths[i]);
            if (OcclusionNpcGroup.IsOccPoint(value))
            {
                breakIndex = i;
                break;
            }
        }

        PointPool.RemovePoint(startPoint);

        // Unlike RequestPaths, this version leaves paths whole and only reports whether an
        // occupied point lies on it.
        if (breakIndex != -1)
        {
            return true;
        }
        else
        {
            return false;
        }

    }


	//export
	public static void RequestPaths(Vector3 startPos, Vector3 endPos, PathFindCallBack callBack, bool IsIgnoreCorner,
        int collisionSize, float modelHeight, float canMoveHeight, bool doDynamicCollision = false, PathFindBreakCallBack breakCallBack = null)
	{
		// Runs the same steps as RequestPathsOcc, but reports through callBack, which runs on
		// every exit including failures, and cuts the route at an occupied point.
		FindPathResult = false;
		paths.Clear();
		startPaths.Clear();
		pointPaths.Clear();
		endPaths.Clear();
		newStartPaths.Clear();
		newEndPaths.Clear();

		if (!Init() && maze == null)
		{
			if(callBack != null)
				callBack(paths);
			return;
		}

		srcX = Mathf.FloorToInt(startPos.x/WalkableDataManager.Instance.GridSize);
		srcZ = Mathf.FloorToInt(startPos.z/WalkableDataManager.Instance.GridSize);

		dstX = Mathf.FloorToInt(endPos.x/WalkableDataManager.Instance.GridSize);
		dstZ = Mathf.FloorToInt(endPos.z/WalkableDataManager.Instance.GridSize);
		
		srcX += mHalfDataWidth;
		srcZ += mHalfDataHeight;
		dstX += mHalfDataWidth;
		dstZ += mHalfDataHeight;

		if(WalkableDataManager.Instance.IsExceedIndex(srcX,srcZ) 
			|| WalkableDataManager.Instance.IsExceedIndex(dstX,dstZ))
		{
			if(callBack != null)
				callBack(paths);
			return;
		}

		
		var pos = Vector3.zero;
		if(WalkableDataManager.Instance.IsValidForWalk(startPos, 
			endPos, 
			out pos,
			canMoveHeight,
			1,
			1f,
			false,
			true))
		{
			paths.Add(startPos);
			paths.Add(endPos);
			FindPathResult = true;
			if(callBack != null)
				callBack(paths);
			return;
		}

		var startPoint = PointPool.GetPoint();
		var endPoint = PointPool.GetPoint();
		
		startPoint.X = srcX;
		startPoint.Z = srcZ;

		endPoint.X = dstX;
		endPoint.Z = dstZ;

		bool isBreak = maze.RequestPath(startPoint, 
			endPoint,
			ref startPaths,
			true, 
			IsIgnoreCorner,
			collisionSize,
			modelHeight,
			canMoveHeight,
			doDynamicCollision,
			true);

		// Same stop rule as the forward search above: an empty result or a stop signal makes the
		// found cells the whole route.
		if(startPaths.Count < 1 || isBreak)
		{
			PointToWorldPoint(ref paths, ref startPaths);
			FindPathResult = true;
			if(callBack != null)
				callBack(paths);
			return;
		}

		PointPool.RemovePoint(endPoint);

		startPoint = PointPool.GetPoint();
		
		startPoint.X = srcX;
		startPoint.Z = srcZ;

		endPoint = PointPool.GetPoint();

		endPoint.X = dstX;
		endPoint.Z = dstZ;

		isBreak = maze.RequestPath(endPoint, 
			startPoint,
			ref endPaths,
			false,
			IsIgnoreCorner,
			collisionSize,
			modelHeight,
			canMoveHeight,
			doDynamicCollision,
			true);

		if(endPaths.Count < 1 || isBreak)
		{
			PointToWorldPoint(ref paths, ref endPaths);
			FindPathResult = true;
			if(callBack != null)
				callBack(paths);
			return;
		}

		PointPool.RemovePoint(startPoint);


		#region 检测起点
		var start = PointPool.GetPoint();
		// The last forward-search cell is the start-side junction, as in RequestPathsOcc.
		start.X = (int)startPaths[startPaths.Count - 1].x;
		start.Z = (int)startPaths[startPaths.Count - 1].z;

		var test = Vector3.zero;

		test.x = (start.X - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
		test.y = WalkableDataManager.Instance.SampleHeight(start.X, start.Z, 0);
		test.z = (start.Z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;

		if (WalkableDataManager.Instance.IsValidForWalk(startPos, 
			test, 
			out pos, canMoveHeight, 
			collisionSize,
			modelHeight,
			doDynamicCollision,
			true))
		{
			LogManager.Instance.Log(WalkableDataManager.Instance.GetGridType(test));
			newStartPaths.Add(Allocator.CreateVector3(srcX,0,srcZ));
		}
		else
		{
			startPoint = PointPool.GetPoint();
			startPoint.X = srcX;
			startPoint.Z = srcZ;

			maze.RequestPath(startPoint, 
				start,
				ref newStartPaths,
				true, 
				IsIgnoreCorner,
				collisionSize,
				modelHeight,
				canMoveHeight,
				doDynamicCollision,
				false);

			newStartPaths.RemoveAt(newStartPaths.Count - 1);
		}
		PointPool.RemovePoint(start);
		#endregion

		#region 检测终点
		var end = PointPool.GetPoint();
		end.X = (int)endPaths[0].x;
		end.Z = (int)endPaths[0].z;

		test.x = (end.X - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
		test.y = WalkableDataManager.Instance.SampleHeight(end.X, end.Z, 0);
		test.z = (end.Z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;

		if (WalkableDataManager.Instance.IsValidForWalk(endPos, 
			test, 
			out pos, canMoveHeight,
			collisionSize,
			modelHeight,
			doDynamicCollision,
			true))
		{
			newEndPaths.Add(Allocator.CreateVector3(dstX,0,dstZ));
		}
		else
		{
			endPoint = PointPool.GetPoint();
			endPoint.X = dstX;
			endPoint.Z = dstZ;

			maze.RequestPath(endPoint,
                end,
				ref newEndPaths,
				false, 
				IsIgnoreCorner,
				collisionSize,
				modelHeight,
				canMoveHeight,
				doDynamicCollision,
                false);

			newEndPaths.RemoveAt(0);
		}
		PointPool.RemovePoint(end);
		#endregion


		startPoint = PointPool.GetPoint();
		endPoint = PointPool.GetPoint();

		// The middle search runs between the two junction cells found above.
		startPoint.X = (int)startPaths[startPaths.Count - 1].x;
		startPoint.Z = (int)startPaths[startPaths.Count - 1].z;

		endPoint.X = (int)endPaths[0].x;
		endPoint.Z = (int)endPaths[0].z;
		maze.RequestPath(endPoint, 
			startPoint,
			ref pointPaths);


		if(newStartPaths.Count == 1 && pointPaths.Count > 1)
		{
			test.x = (pointPaths[1].x - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
			test.y = WalkableDataManager.Instance.SampleHeight((int)pointPaths[1].x, (int)pointPaths[1].z, 0);
			test.z = (pointPaths[1].z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;
 
			if( WalkableDataManager.Instance.IsValidForWalk(startPos, test, out pos, canMoveHeight, collisionSize, modelHeight, doDynamicCollision, true))
			{
				pointPaths.RemoveAt(0);
			}
		}

		if(newEndPaths.Count == 1 && pointPaths.Count > 1)
		{
			test.x = (pointPaths[pointPaths.Count - 1].x - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
			test.y = WalkableDataManager.Instance.SampleHeight((int)pointPaths[pointPaths.Count - 1].x, (int)pointPaths[pointPaths.Count - 1].z, 0);
			test.z = (pointPaths[pointPaths.Count - 1].z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;
			
			var testP = Vector3.zero;
			testP.x = (pointPaths[pointPaths.Count - 2].x - mHalfDataWidth) * WalkableDataManager.Instance.GridSize;
			testP.y = WalkableDataManager.Instance.SampleHeight((int)pointPaths[pointPaths.Count - 2].x, (int)pointPaths[pointPaths.Count - 2].z, 0);
			testP.z = (pointPaths[pointPaths.Count - 2].z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize;


			// Here the end-side trim also needs the second-to-last cell to be reachable from
			// endPos before the last cell is removed; pointPaths.Count > 1 ensures that index
			// exists.
			if( WalkableDataManager.Instance.IsValidForWalk(endPos, test, out pos, canMoveHeight, collisionSize, 
				modelHeight, doDynamicCollision, true) && WalkableDataManager.Instance.IsValidForWalk(endPos, testP, out pos, canMoveHeight, collisionSize, 
				modelHeight, doDynamicCollision, true))
			{
				pointPaths.RemoveAt(pointPaths.Count - 1);
			}
		}

		PointToWorldPoint(ref paths, ref newStartPaths);
		PointToWorldPoint(ref paths, ref pointPaths);
		PointToWorldPoint(ref paths, ref newEndPaths);
		FindPathResult = true;

		//截取路径
		int breakIndex = -1;
		for (int i = 0;i < paths.Count; i++)
		{
			int value = 0;
			value = WalkableDataManager.Instance.GetGridStr(paths[i]);
			if (OcclusionNpcGroup.IsOccPoint(value))
			{
				breakIndex = i;
				break;
			}
		}

		if (breakIndex != -1)
		{
			// Drops the occupied point and everything after it. Example: 5 points with point 2
			// occupied leaves points 0 and 1, and breakCallBack gets point 1. If point 0 is
			// occupied the list becomes empty and breakCallBack is skipped.
			paths.RemoveRange(breakIndex, paths.Count - breakIndex);
			if (breakCallBack != null && paths.Count > 0)
			{
				breakCallBack(paths[paths.Count-1]);
			}
		}

		// callBack gets the route after any cut, so it never contains the occupied point.
		if(callBack != null)
		{
			callBack(paths);
		}

		PointPool.RemovePoint(startPoint);
	}

	/// <summary>
	/// Appends the centre of each cell in inPaths to paths, then clears inPaths. Example: index 93
	/// with half width 100 and GridSize 0.5 gives (93 - 100) * 0.5 + 0.25 = -3.25. The output y
	/// stays 0 because vec.y is never set.
	/// </summary>
	static void PointToWorldPoint(ref List<Vector3> paths, ref List<Vector3> inPaths)
	{
		// A null input adds nothing and leaves paths unchanged.
		if(inPaths == null)
			return;
		var length = inPaths.Count;
		var vec = Vector3.zero;
		var harf = WalkableDataManager.Instance.GridSize / 2;
		for (int i=0;i<length;i++)
		{
			vec.x = (inPaths[i].x - mHalfDataWidth) * WalkableDataManager.Instance.GridSize + harf;
			vec.z = (inPaths[i].z - mHalfDataHeight) * WalkableDataManager.Instance.GridSize + harf;
			// Vector3 is a struct, so each Add stores a copy and reusing vec does not alter
			// entries already added.
			paths.Add(vec);
		}

		inPaths.Clear();
	}
}
