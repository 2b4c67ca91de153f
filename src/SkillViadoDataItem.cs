/*
 * Row mapping a string Id to three path strings.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SkillViadoDataItem
{
  public string Id;
  public string Path1;
  public string Path2;
  public string Path3;
}
