/*
 * Holds one parsed fashion row; FashionData's load callback sets every field, and the list fields
 * stay null on any instance it did not build.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class FashionItem
{
	public int ID = 0;
	public int Fashion = 0;
	public int Color = 0;
	public int Job = 0;
	public string ColorItem;
	public string ColorMoney;
	public string ResetItem;
	public long ItemID = 0;
	public string ModelID;
	public List<int> parts = null;
	public List<List<int>> subParts = null;  //secondary parts
	public string ColorPath;
	public byte IsWay;
	
	public List<int> colorParts = null;

	public float FrontV = 0;
	public float RimPower = 0;
	public float RimIntensity = 0;
	public float flash = 0;
	public float FrontVMin=0;
	public List<Color> JumpColors = null;
}
