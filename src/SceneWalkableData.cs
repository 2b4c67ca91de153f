/*
 * Scene asset holding grid size, cell size and floor count, plus line walk data, point walk data
 * with its indexes, and path point indexes with PathPointData.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class SceneWalkableData : ScriptableObject
{
	public ushort SceneWidth;

	public ushort SceneHeight;

	public float GridSize;

	public byte MaxFloor;

	public List<MainWalkDataOneLine> MainWalkDataList;

	public List<uint> PointWalkDataIndexList;

	public List<PointWalkableData> WalkableDataList;

	public List<uint> PathPointIndexList;

	public List<PathPointData> FindPathPointList;
}
