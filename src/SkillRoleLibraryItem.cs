/*
 * Row with a string Id and three lists of long skill IDs.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class SkillRoleLibraryItem
{
  public string Id;
  public List<long> SkillGroup1;
  public List<long> SkillGroup2;
  public List<long> SkillGroup3;
}
