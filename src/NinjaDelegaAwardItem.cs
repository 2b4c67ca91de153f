/*
 * Award row; NinjaDelegaData stores these keyed by ActivityValue, first row wins.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
internal class NinjaDelegaAwardItem
{
	public int ID;
	public int ActivityValue;
	public string ItemList;
}
