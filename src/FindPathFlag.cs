/*
 * Runs in the editor as well as play mode, placing cube markers on grid cells under a shared
 * parent object and recording directed links between marked cells, which it draws as arched gizmo
 * curves. Cells are keyed by a uint index built from world x/z, the grid size and an offset that
 * centres the grid, so Init must set width, height and grid size before indexes mean anything.
 * GetPathPointData turns the links into a two-way adjacency dictionary, and SetPathPointData
 * rebuilds markers and then links from such a dictionary plus a height array. IsValidForWalk walks
 * the grid cells on a line between two positions, checking climb height and each cell in turn.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No), ExecuteInEditMode, Hotfix(HotfixFlag.Stateless)]
public class FindPathFlag : MonoBehaviour
{
	private int mDataHeight;

	private int mDataWidth;

	private float mGridSize;

	public GameObject parentObj;

	/// <summary>
	/// Marker cube per marked cell index; a key's presence is what every link and export method
	/// checks to treat a cell as marked.
	/// </summary>
	public Dictionary<uint, GameObject> AllPathPointFlag;

	/// <summary>
	/// Directed links: start cell index to the indexes it points at, with no duplicates in a list.
	/// </summary>
	public Dictionary<uint, List<uint>> FindPathFlagDic;

	/// <summary>
	/// Start and end of the preview link set by SetDrawMoveLink and drawn by DrawMoveLink.
	/// </summary>
	private Vector3 mStartPos;

	private Vector3 mMovePos;

	private bool isDrawMoveLink;

	private bool isSel;

	/// <summary>
	/// Grid coordinates of the last IsValidForWalk call, kept between calls.
	/// </summary>
	private int srcX;

	private int srcZ;

	private int dstX;

	private int dstZ;

	private void Awake()
	{
		// Clear destroys and nulls any assigned parentObj, so the lookup below always runs: it
		// reuses a scene object named FindPathFlag or creates one.
		this.Clear();
		if (this.parentObj == null)
		{
			this.parentObj = GameObject.Find("FindPathFlag");
			if (this.parentObj == null)
			{
				this.parentObj = new GameObject("FindPathFlag");
			}
		}
		// The other methods use these dictionaries without null checks, so Awake must run before
		// markers are added.
		this.AllPathPointFlag = Allocator.CreateDictionary<uint, GameObject>(0);
		this.FindPathFlagDic = Allocator.CreateDictionary<uint, List<uint>>(0);
	}

	public void Init(int width, int height, float gridSize)
	{
		this.mDataWidth = width;
		this.mDataHeight = height;
		this.mGridSize = gridSize;
	}

	public void Clear()
	{
		if (null != this.AllPathPointFlag)
		{
			// Keys are copied into a new list because the loop assigns through the indexer, which
			// can invalidate an enumerator over the dictionary's own key collection.
			using (List<uint>.Enumerator enumerator = new List<uint>(this.AllPathPointFlag.Keys).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					uint current = enumerator.Current;
					UnityEngine.Object.DestroyImmediate(this.AllPathPointFlag[current]);
					this.AllPathPointFlag[current] = null;
				}
			}
			this.AllPathPointFlag.Clear();
		}
		if (this.parentObj != null)
		{
			// Markers are destroyed first, then their parent.
			UnityEngine.Object.DestroyImmediate(this.parentObj);
			this.parentObj = null;
		}
		if (null != this.FindPathFlagDic)
		{
			using (List<uint>.Enumerator enumerator2 = new List<uint>(this.FindPathFlagDic.Keys).GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					uint current2 = enumerator2.Current;
					this.FindPathFlagDic[current2].Clear();
					this.FindPathFlagDic[current2] = null;
				}
			}
			this.FindPathFlagDic.Clear();
		}
	}

	public void AddOrRemovePathPointFlag(bool isAddFlag, Vector3 worldPosition, bool bClick = false)
	{
		uint indexByPoint = this.GetIndexByPoint(worldPosition);
		if (isAddFlag)
		{
			// Adding to an already marked cell does nothing, so the existing cube keeps its
			// position.
			if (!this.AllPathPointFlag.ContainsKey(indexByPoint))
			{
				GameObject gameObject = GameObject.CreatePrimitive(PrimitiveType.Cube);
				gameObject.transform.parent = this.parentObj.transform;
				if (bClick)
				{
					gameObject.transform.position = Allocator.CreateVector3(worldPosition.x, worldPosition.y, worldPosition.z);
				}
				else
				{
					// Grid corners are shifted half a cell to the cell centre; with gridSize 2 and
					// x 4 the cube lands at x 5. Click positions are used as given.
					gameObject.transform.position = Allocator.CreateVector3(worldPosition.x + this.mGridSize * 0.5f, worldPosition.y, worldPosition.z + this.mGridSize * 0.5f);
				}
				gameObject.transform.localScale = Allocator.CreateVector3(this.mGridSize, 1f, this.mGridSize);
				gameObject.name = worldPosition.x.ToString() + "_" + worldPosition.z.ToString();
				this.AllPathPointFlag[indexByPoint] = gameObject;
			}
		}
		else if (this.AllPathPointFlag.ContainsKey(indexByPoint))
		{
			UnityEngine.Object.DestroyImmediate(this.AllPathPointFlag[indexByPoint]);
			this.AllPathPointFlag[indexByPoint] = null;
			this.AllPathPointFlag.Remove(indexByPoint);
			// Outgoing links of the removed cell go too; links pointing at it from other cells
			// stay in their lists but are skipped wherever the target marker is looked up.
			if (this.FindPathFlagDic.ContainsKey(indexByPoint))
			{
				this.FindPathFlagDic[indexByPoint].Clear();
				this.FindPathFlagDic[indexByPoint] = null;
				this.FindPathFlagDic.Remove(indexByPoint);
			}
		}
	}

	public bool SetLinkPointToPoint(Vector3 startPos, Vector3 endPos)
	{
		// Any pending preview link is switched off when a real link is made.
		this.isDrawMoveLink = false;
		this.mMovePos = (this.mStartPos = Vector3.zero);
		uint indexByPoint = this.GetIndexByPoint(startPos);
		uint indexByPoint2 = this.GetIndexByPoint(endPos);
		return this.SetLinkPointToPoint(indexByPoint, indexByPoint2);
	}

	private bool SetLinkPointToPoint(uint startIndex, uint endIndex)
	{
		// Both ends must be marked, otherwise the link is refused and false is returned.
		if (!this.AllPathPointFlag.ContainsKey(startIndex) || !this.AllPathPointFlag.ContainsKey(endIndex))
		{
			return false;
		}
		List<uint> list = null;
		if (!this.FindPathFlagDic.TryGetValue(startIndex, out list) || null == list)
		{
			list = Allocator.CreateList<uint>(0);
		}
		if (!list.Contains(endIndex))
		{
			list.Add(endIndex);
		}
		// Stored back so a newly created list is registered; for an existing list this is the same
		// reference.
		this.FindPathFlagDic[startIndex] = list;
		return true;
	}

	public uint GetIndexByPoint(Vector3 worldPosition)
	{
		// Example: width 100, height 100, gridSize 1, x -3.5, z 2.2 gives row floor(-3.5) + 50 =
		// 46 and col 2 + 50 = 52.
		int row = Mathf.FloorToInt(worldPosition.x / this.mGridSize);
		int col = Mathf.FloorToInt(worldPosition.z / this.mGridSize);
		row += this.mDataWidth / 2;
		col += this.mDataHeight / 2;
		return this.GetIndexByPoint(row, col);
	}

	public uint GetIndexByPoint(int row, int col)
	{
		// Row-major with mDataHeight columns per row: row 46, col 52 with height 100 gives 4652.
		return (uint)(row * this.mDataHeight + col);
	}

	public void GetPointByIndex(uint index, out int row, out int col)
	{
		// Inverse of GetIndexByPoint(row, col): 4652 / 100 = 46 and 4652 % 100 = 52.
		row = (int)((long)((ulong)index) / (long)this.mDataHeight);
		col = (int)((long)((ulong)index) % (long)this.mDataHeight);
	}

	private void OnDrawGizmos()
	{
		this.DrawMoveLink();
		this.DrawPointToPointLink();
	}

	private void DrawPointToPointLink()
	{
		if (null == this.FindPathFlagDic || null == this.AllPathPointFlag)
		{
			return;
		}
		// A link is drawn only when both its start and its target still have a marker.
		using (Dictionary<uint, List<uint>>.KeyCollection.Enumerator enumerator = this.FindPathFlagDic.Keys.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				uint current = enumerator.Current;
				if (this.AllPathPointFlag.ContainsKey(current))
				{
					List<uint> list = this.FindPathFlagDic[current];
					if (null != list)
					{
						Vector3 position = this.AllPathPointFlag[current].transform.position;
						int count = list.Count;
						for (int i = 0; i < count; i++)
						{
							if (this.AllPathPointFlag.ContainsKey(list[i]))
							{
								Vector3 position2 = this.AllPathPointFlag[list[i]].transform.position;
								this.DrawGizmoBezier(position, position2);
							}
						}
					}
				}
			}
		}
	}

	private void DrawGizmoBezier(Vector3 p1, Vector3 p2)
	{
		Vector3 vector = p2 - p1;
		if (vector == Vector3.zero)
		{
			return;
		}
		// For a horizontal link, rhs lies flat and perpendicular to it, and crossing the link with
		// rhs gives a vector pointing straight up, so both control points lift the curve into an
		// arch.
		Vector3 rhs = Vector3.Cross(Vector3.up, vector);
		Vector3 lhs = Vector3.Cross(vector, rhs);
		// For a vertical link the cross products are zero, normalizing leaves zero, and the curve
		// becomes a straight line.
		lhs = lhs.normalized;
		// The arch height is one tenth of the link length: a 10-unit link lifts its control points
		// by 1.
		lhs *= vector.magnitude * 0.1f;
		Vector3 control1 = p1 + lhs;
		Vector3 control2 = p2 + lhs;
		Vector3 from = p1;
		// Twenty line segments approximate the curve, from t 0.05 up to t 1.
		for (int i = 1; i <= 20; i++)
		{
			float t = (float)i / 20f;
			Vector3 point = FindPathFlag.CubicBezier(p1, control1, control2, p2, t);
			Gizmos.DrawLine(from, point);
			from = point;
		}
	}

	public static Vector3 CubicBezier(Vector3 p0, Vector3 p1, Vector3 p2, Vector3 p3, float t)
	{
		t = Mathf.Clamp01(t);
		float num = 1f - t;
		// Bernstein form of a cubic Bezier: t 0 returns p0, t 1 returns p3, and t 0.5 weighs the
		// points 0.125, 0.375, 0.375, 0.125.
		return num * num * num * p0 + 3f * num * num * t * p1 + 3f * num * t * t * p2 + t * t * t * p3;
	}

	public void SetDrawMoveLink(Vector3 startPos, Vector3 endPos, bool isDraw)
	{
		this.isSel = false;
		this.isDrawMoveLink = false;
		// The flags are reset above, so a call with isDraw false or an unmarked start cell hides
		// the preview.
		if (!isDraw || null == this.AllPathPointFlag)
		{
			return;
		}
		uint indexByPoint = this.GetIndexByPoint(startPos);
		if (!this.AllPathPointFlag.ContainsKey(indexByPoint))
		{
			return;
		}
		this.mStartPos = startPos;
		this.mMovePos = endPos;
		this.isDrawMoveLink = isDraw;
		uint indexByPoint2 = this.GetIndexByPoint(endPos);
		if (this.AllPathPointFlag.ContainsKey(indexByPoint2))
		{
			// A preview that ends on a marked cell is drawn black, otherwise red.
			this.isSel = true;
		}
	}

	private void DrawMoveLink()
	{
		if (!this.isDrawMoveLink)
		{
			return;
		}
		if (this.isSel)
		{
			Gizmos.color = Color.black;
		}
		else
		{
			Gizmos.color = Color.red;
		}
		this.DrawGizmoBezier(this.mStartPos, this.mMovePos);
	}

	public Dictionary<uint, PathPointData> GetPathPointData()
	{
		Dictionary<uint, PathPointData> result = null;
		if (null == this.AllPathPointFlag || null == this.FindPathFlagDic)
		{
			// Returns null when there is nothing to export, and also when no link has both ends
			// marked.
			return result;
		}
		using (Dictionary<uint, List<uint>>.KeyCollection.Enumerator enumerator = this.FindPathFlagDic.Keys.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				uint current = enumerator.Current;
				if (this.AllPathPointFlag.ContainsKey(current))
				{
					List<uint> list = this.FindPathFlagDic[current];
					if (null != list)
					{
						int count = list.Count;
						for (int i = 0; i < count; i++)
						{
							if (this.AllPathPointFlag.ContainsKey(list[i]))
							{
								// Each link is written in both directions, so A linked to B
								// exports as A: [B] and B: [A]; marked cells with no links do not
								// appear.
								this.AddPathPointData(ref result, current, list[i]);
								this.AddPathPointData(ref result, list[i], current);
							}
						}
					}
				}
			}
		}
		return result;
	}

	private void AddPathPointData(ref Dictionary<uint, PathPointData> pathPointDataDic, uint startIndex, uint endIndex)
	{
		// The dictionary is created only on the first link, which is why it is passed by ref.
		if (null == pathPointDataDic)
		{
			pathPointDataDic = Allocator.CreateDictionary<uint, PathPointData>(0);
		}
		PathPointData pathPointData = null;
		if (!pathPointDataDic.TryGetValue(startIndex, out pathPointData) || null == pathPointData)
		{
			pathPointData = new PathPointData();
		}
		if (null == pathPointData.CurPointToPointIndexList)
		{
			pathPointData.CurPointToPointIndexList = Allocator.CreateList<uint>(0);
		}
		if (!pathPointData.CurPointToPointIndexList.Contains(endIndex))
		{
			pathPointData.CurPointToPointIndexList.Add(endIndex);
		}
		pathPointDataDic[startIndex] = pathPointData;
	}

	public void SetPathPointData(Dictionary<uint, PathPointData> pathPointDataDic, float[,] arrHeightData)
	{
		if (null == pathPointDataDic || null == arrHeightData)
		{
			return;
		}
		int row = 0;
		int col = 0;
		float height = 0f;
		using (Dictionary<uint, PathPointData>.KeyCollection.Enumerator enumerator = pathPointDataDic.Keys.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				uint current = enumerator.Current;
				this.GetPointByIndex(current, out row, out col);
				// arrHeightData is indexed [row, col] and must cover every stored index.
				height = arrHeightData[row, col];
				// Turns row and col back into the cell's corner in world space: width 100,
				// gridSize 1, row 46 gives x -4, and the false flag centres the cube at -3.5,
				// which maps back to row 46.
				this.AddOrRemovePathPointFlag(true, Allocator.CreateVector3((float)(row - this.mDataWidth / 2) * this.mGridSize, height, (float)(col - this.mDataHeight / 2) * this.mGridSize), false);
			}
		}
		// Links are added in a second pass because SetLinkPointToPoint requires both ends to be
		// marked already; exported data lists every target as a key as well, so every target has
		// its marker by then.
		using (Dictionary<uint, PathPointData>.KeyCollection.Enumerator enumerator2 = pathPointDataDic.Keys.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				uint current2 = enumerator2.Current;
				PathPointData pathPointData = pathPointDataDic[current2];
				if (pathPointData == null || null == pathPointData.CurPointToPointIndexList)
				{
					continue;
				}
				int count = pathPointData.CurPointToPointIndexList.Count;
				for (int i = 0; i < count; i++)
				{
					this.SetLinkPointToPoint(current2, pathPointData.CurPointToPointIndexList[i]);
				}
			}
		}
	}

	private List<Vector3> GetTowPosAllIntersectGrid(int srcX, float srcY, int srcZ, int dstX, float dstY, int dstZ)
	{
		// Steps along the major axis and moves the minor axis when the error term allows, so the
		// list holds major + 1 cells including both ends, with y interpolated linearly from srcY
		// to dstY.
		List<Vector3> cells = Allocator.CreateList<Vector3>(0);
		int major = Math.Abs(dstX - srcX);
		float dy = Math.Abs(dstY - srcY);
		int minor = Math.Abs(dstZ - srcZ);
		int stepX = dstX - srcX >= 0 ? 1 : -1;
		int stepY = (dstY - srcY >= 0f) ? 1 : -1;
		int stepZ = dstZ - srcZ >= 0 ? 1 : -1;
		bool zMajor = false;
		// When Z spans more, the deltas are swapped so major is the major axis and zMajor marks Z as
		// major.
		if (minor > major)
		{
			// Arithmetic swap of major and minor without a temporary.
			minor += major;
			major = minor - major;
			minor -= major;
			zMajor = true;
		}
		else
		{
			zMajor = false;
		}
		// Example from (0, 0) to (3, 1): major 3, minor 1, error starts at -1, and the cells come
		// out as (0, 0), (1, 0), (2, 1), (3, 1). Equal start and end cells give a single cell.
		int error = 2 * minor - major;
		int x = srcX;
		int z = srcZ;
		float y = srcY;
		Vector3 cell = Allocator.CreateVector3((float)x, y, (float)z);
		cells.Add(cell);
		for (int i = 0; i < major; i++)
		{
			if (error >= 0)
			{
				if (zMajor)
				{
					x += stepX;
				}
				else
				{
					z += stepZ;
				}
				error -= 2 * major;
			}
			if (zMajor)
			{
				z += stepZ;
			}
			else
			{
				x += stepX;
			}
			error += 2 * minor;
			// The divide by major is only reached when major > 0, because the loop runs major times.
			y = srcY + (float)(stepY * (i + 1)) * dy / (float)major;
			cell = Allocator.CreateVector3((float)x, y, (float)z);
			cells.Add(cell);
		}
		return cells;
	}

	public bool IsExceedIndex(int row, int col)
	{
		// Rows are bounded by width and columns by height, matching the centring offsets used for
		// x and z.
		return row < 0 || col < 0 || row >= this.mDataWidth || col >= this.mDataHeight;
	}

	public bool IsValidForWalk(Vector3 srcPos, Vector3 dstPos, out Vector3 canToPos, float canMoveHeight = 1f, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
	{
		canToPos = srcPos;
		this.srcX = Mathf.FloorToInt(srcPos.x / this.mGridSize);
		this.srcZ = Mathf.FloorToInt(srcPos.z / this.mGridSize);
		this.dstX = Mathf.FloorToInt(dstPos.x / this.mGridSize);
		this.dstZ = Mathf.FloorToInt(dstPos.z / this.mGridSize);
		// Same centring offset as GetIndexByPoint, so these are grid row and column, not world
		// units.
		this.srcX += this.mDataWidth / 2;
		this.srcZ += this.mDataHeight / 2;
		this.dstX += this.mDataWidth / 2;
		this.dstZ += this.mDataHeight / 2;
		if (this.IsExceedIndex(this.srcX, this.srcZ) || this.IsExceedIndex(this.dstX, this.dstZ))
		{
			return false;
		}
		List<Vector3> towPosAllIntersectGrid = this.GetTowPosAllIntersectGrid(this.srcX, srcPos.y, this.srcZ, this.dstX, dstPos.y, this.dstZ);
		if (null == towPosAllIntersectGrid || towPosAllIntersectGrid.Count < 1)
		{
			return false;
		}
		Vector3 lastCell = towPosAllIntersectGrid[0];
		// The starting cell is checked on its own, since the loop below starts at the second cell.
		if (!this.IsValidForWalk((int)lastCell.x, (int)lastCell.z, lastCell.y, collisionSize, modelHeight, doDynamicCollision))
		{
			return false;
		}
		int x = 0;
		int z = 0;
		int count = towPosAllIntersectGrid.Count;
		for (int i = 1; i < count; i++)
		{
			// Only climbs are limited: a rise greater than canMoveHeight between consecutive
			// interpolated heights fails, while descents of any size pass.
			if (towPosAllIntersectGrid[i].y - lastCell.y > canMoveHeight)
			{
				return false;
			}
			x = (int)towPosAllIntersectGrid[i].x;
			z = (int)towPosAllIntersectGrid[i].z;
			if (!this.IsValidForWalk(x, z, towPosAllIntersectGrid[i].y, collisionSize, modelHeight, doDynamicCollision))
			{
				return false;
			}
			lastCell = towPosAllIntersectGrid[i];
			// canToPos holds the last accepted cell as grid indices with interpolated height; it
			// becomes dstPos only after every cell passes.
			canToPos = lastCell;
		}
		canToPos = dstPos;
		return true;
	}

	public bool IsValidForWalk(int x, int z, float y, int collisionSize = 1, float modelHeight = 1f, bool doDynamicCollision = false)
	{
		return false;
	}
}
