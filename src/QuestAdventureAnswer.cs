/*
 * Holds one reply option parsed from an adventure entry's Answer field.
 */
using System;
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAdventureAnswer
{
public string BtnTxt;
public long TalkId;
public int Type;  
}
