/*
 * Lua-visible record of a scene id, a position and a radius.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class TeamFollow
{
    public int sceneId;
    public float posX;
    public float posY;
    public float posZ;
    public float radius;
}
