/*
 * Loads apprentice settings and daily apprentice tasks from two binary XML assets into static
 * state. LoadApprDataComplete fills the two condition objects from the rows whose IDs are "Master"
 * and "Chuangong". LoadApprDailyComplete splits the daily rows into student and teacher tables by
 * Type. The getters hand out the shared static objects and dictionaries themselves, not copies.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ApprenticeData : IConfigData {
	/// <summary>
	/// Replaced with a fresh object on every successful load, so a reference taken earlier from
	/// GetCgCondition keeps the old values.
	/// </summary>
	public static CgCondition mCgCondition = new CgCondition();
	/// <summary>
	/// Never replaced, only written in place. If a load has no Master row with a two-part Cost, the
	/// previous cost_type and cost_count remain.
	/// </summary>
	public static StCondition mStCondition = new StCondition();
	public static Dictionary<long, ApprenticeDaily> mTeacherDaily = new Dictionary<long, ApprenticeDaily>();
	public static Dictionary<long, ApprenticeDaily> mStudentDaily = new Dictionary<long, ApprenticeDaily>();

	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"apprentice"), LoadApprDataComplete);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath,"apprentice_day"), LoadApprDailyComplete);
	}
	void LoadApprDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset text = o as TextAsset;
		if (text == null)
		{
			return;
		}
		
		mCgCondition = new CgCondition();
		TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load (text.bytes).docNode;
		var nodes = docNode.GetNodes ("apprentices/apprentice");
		foreach (var node in nodes) 
		{
			string id = node.GetStringValue("ID");
			if (id == "Master")
			{
				string cost = node.GetStringValue("Cost");
				// Cost is read as two colon-separated integers; for example "3:500" gives
				// cost_type 3 and cost_count 500. Any other number of parts is ignored.
				string[] costArr = cost.Split(':');
				if(costArr.Length == 2)
				{
					mStCondition.cost_type = GameTools.IntParse(costArr[0]);
					mStCondition.cost_count = GameTools.IntParse(costArr[1]);
				}
			}
			else if (id == "Chuangong")
			{
				mCgCondition.max_count = node.GetIntValue("Count");
				mCgCondition.award_exp = node.GetIntValue("AwardExp");
				mCgCondition.cg_time = node.GetIntValue("Time");
				mCgCondition.distance = node.GetIntValue("Distance");
				mCgCondition.range = node.GetIntValue("Range");
				mCgCondition.experience_pic = node.GetStringValue("ExperiencePic");
			}
		}
	}
	static void LoadApprDailyComplete(UnityEngine.Object o, object obj)
	{
		TextAsset text = o as TextAsset;
		if (text == null)
		{
			return;
		}
        mStudentDaily.Clear();
        mTeacherDaily.Clear();
        TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(text.bytes).docNode;
		var nodes = docNode.GetNodes ("apprenticedays/apprenticeday");
		foreach (var node in nodes) 
		{
			ApprenticeDaily item = new ApprenticeDaily();
			item.id = node.GetLongValue("ID");
			item.icon = node.GetStringValue("Icon");
			item.type = node.GetIntValue("Type");
			item.award_id = node.GetLongValue("Award");

			// Type 0 rows belong to students and type 1 rows to teachers; rows of any other type
			// are dropped. Add throws on a repeated ID within one table, and the exception ends
			// the loop, so later rows are not loaded.
			if (item.type == 0)
			{
				mStudentDaily.Add(item.id,item);
			}
			else if (item.type == 1)
			{
				mTeacherDaily.Add(item.id,item);
			}
		}
	}
	public static CgCondition GetCgCondition()
	{
		return mCgCondition;
	}
	public static StCondition GetStCondition()
	{
		return mStCondition;
	}
	/// <summary>
	/// Returns null when the id is not in the table that isTeacher selects.
	/// </summary>
	public static ApprenticeDaily GetApprenticeDaily(long id,bool isTeacher)
	{
		ApprenticeDaily item;
		if (isTeacher)
		{
			if(!mTeacherDaily.TryGetValue(id, out item))
			{
				return null;
			}
			return item;
		}
		else 
		{
			if(!mStudentDaily.TryGetValue(id, out item))
			{
				return null;
			}
			return item;
		}
	}
	/// <summary>
	/// Returns the live dictionary, so a caller's edits change the stored table, and a later load
	/// clears it in place.
	/// </summary>
	public static Dictionary<long, ApprenticeDaily> GetAllApprenticeDaily(bool isTeacher)
	{
		if (isTeacher)
			return mTeacherDaily;
		return mStudentDaily;
	}

}

[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class CgCondition
{
	public int max_count;
    public int award_exp;
    public int cg_time;
    public int distance;
    public int range;
    public string experience_pic;
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class StCondition
{
    public int cost_type;
    public int cost_count;
}
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
[XLua.LuaCallCSharp(XLua.GenFlag.No)]
public class ApprenticeDaily
{
	public long id;
	public int type;
	public string icon;
	public long award_id;
}
