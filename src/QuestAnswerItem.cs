/*
 * Holds one quiz question with its choices and result settings.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAnswerItem
{
public long AnswerID;
public string Question;
 public List<string> Choose;
 public int UpSetChooseType;
public int ResultType;
}
