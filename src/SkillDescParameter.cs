using XLua;

/// <summary>
/// 技能变量
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class SkillDescParameter
{
  public float Param;
  public float LevelParam;
}
