/*
 * Holds one adventure row; AnswerList is null when the row lists no answers.
 */
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAdventureItem
{
	public long ID;
	public int Type;
	public string Talk;
	public float Time;
	public List<QuestAdventureAnswer> AnswerList;
}
