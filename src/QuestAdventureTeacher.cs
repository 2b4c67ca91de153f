/*
 * Holds one adventure teacher: a body icon and four lists of talk IDs.
 */
using System.Collections.Generic;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAdventureTeacher
{
public long ID;
public string BodyIcon;
public List<long> StartTalk;
public List<long> AskTalk;
public List<long> PardonTalk;
public List<long> QuitTalk;
}
