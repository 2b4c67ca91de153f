/// <summary>
/// Holds one quest_group row: who offers the quest, where and in which scene, the panel texts, and
/// the comma-split Speak lines.
/// </summary>
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class LoopQuestItem
{
    public long ID;

    public string Name;

    public int NinjaId;

    public long AcceptNpcId;

    public UnityEngine.Vector3 AcceptNpcPos;

    public int AcceptNpcScene;

    /// <summary>
    /// Created with each item, so it is never null.
    /// </summary>
    public System.Collections.Generic.List<string> SpeakList = new System.Collections.Generic.List<string>();

    public string AcceptTalkID;

    public string QuestPanelTitle;

    public string QuestPanelContent;

    public string QuestPanelDesc;

    public long ShowFlagNpcId;

}
