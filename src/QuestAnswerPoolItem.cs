/*
 * Holds one answer pool's ID with its answer and result times.
 */
using XLua;

[Hotfix]
[LuaCallCSharp]
public class QuestAnswerPoolItem
    {
        public long AnswerPoolID;
        public int AnswerTime;
        public int ResultTime;
    }
