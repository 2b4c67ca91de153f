/*
 * Scene asset holding grid width and height, cell size, a floor count and DecData entries.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class SceneDecData : ScriptableObject
{
	public ushort SceneWidth;

	public ushort SceneHeight;

	public float GridSize;

	public byte MaxFloor;

	public List<DecData> DecDataList;
}
