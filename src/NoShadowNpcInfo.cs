/*
 * One entry of NoShadowNpcData's map: config ID and whether NoCastShadow equals 1.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class NoShadowNpcInfo
{
	public long ID;

	public bool NoCastShadow;
}
