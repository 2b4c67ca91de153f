/*
 * One tower_question_dynamic config row, stored by TowerQuestionHelpData under its ID.
 */
using XLua;

/// <summary>
/// 爬塔动态问号
/// </summary>
[Hotfix]
[LuaCallCSharp]
public class TowerQuestionHelpItem
{
    public int ID;
    public int A;
    public int B;
    public int C;

    public TowerQuestionHelpItem()
    {
    }
}
