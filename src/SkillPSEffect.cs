/*
 * Plain record pairing an id with script and effect strings.
 */
using XLua;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class SkillPSEffect
{
    public long Id;
    public string Script;
    public string Effect;
}
