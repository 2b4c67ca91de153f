/*
 * Pairs an item ID with a count, both exposed to Lua via XLua.
 */
using XLua;

[LuaCallCSharp]
[Hotfix]
public class SkillItem
{
  public long itemID;
  public int num;
}
