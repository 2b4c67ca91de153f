/*
 * One jewelry part row, built by FashionJewelryPartData and indexed by job and part.
 */
using UnityEngine;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class FashionJewelryPartItem
{
	public int ID = 0;
	public byte job;
	public byte part;
	public string path;
}
