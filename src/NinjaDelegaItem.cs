/*
 * Data record for one delegation row, filled by NinjaDelegaData's loader. The collections are
 * created at construction, so the loader can add to AwardList and TimeType without null checks.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
internal class NinjaDelegaItem
{
	public int ID;

	public string ActivityName;

	public int FunctionSwitch;

	public int ActivityType;

	/// <summary>
	/// The loader replaces this list with a new one for each row.
	/// </summary>
	public List<int> ActivityTip = new List<int>();

	public string ActivityDesc;

	public int LimitLevel;

	public string ActivityIcon;

	public string ActivityTimeIcon;

	public int Index;

	public int OnceActivityValue;

	public int Team;

	public string TimeDesc;

	public int IsNotShowDaily;

	/// <summary>
	/// Maps a week value to the time values parsed from the TimeType attribute.
	/// </summary>
	public Dictionary<int, List<int>> TimeType = new Dictionary<int, List<int>>();

	public string Info;

	public int DoWay;

	public int MaxActivityValue;

	public List<long> AwardList = new List<long>();

	public int GoType;

	/// <summary>
	/// Filled from the "PanelId" attribute.
	/// </summary>
	public string PanelName;

	public long NpcId;

	public int SceneID;

	public Vector3 Pos;

	public string ButtonName;

	public string CustomType;

	public int Recommend;

	public string Mark;

	public int RequireNum;

	public int OtherNum;

	public string GotoImgName;

	public string[] ItemIds;

	public int RecommendFriend;

	public int ComplateCountChange;

	/// <summary>
	/// Filled from the same "Team" attribute as Team.
	/// </summary>
	public int NeedTeam;

	public int ExtraRewardTime;

	public string ExtraReward;

	public int HideWhenClose;
}
