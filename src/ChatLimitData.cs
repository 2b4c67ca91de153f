/*
 * Loads the chat limit config and keeps one ChatLimitDataItem per string ID in a static
 * dictionary. Init starts the load, and LoadDataComplete clears and rebuilds the map when the
 * asset arrives.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using XLua;
using TinyBinaryXml;


[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class ChatLimitData : IConfigData
{
	/// <summary>
	/// A repeated ID keeps the row that comes last in the file.
	/// </summary>
	public static Dictionary<string, ChatLimitDataItem> mDic = new Dictionary<string, ChatLimitDataItem>();

	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "chatlimitparam"), LoadDataComplete, null, ".bytes");
	}

	private static void LoadDataComplete(UnityEngine.Object o, System.Object obj)
	{
		var pointTime = o as TextAsset;
		if (pointTime == null) return;

		mDic.Clear();

		TbXml r = TbXml.Load(pointTime.bytes);
		TbXmlNode node = r.docNode;

		List<TbXmlNode> childNodesList = node.GetNodes("chatlimitparams/chatlimitparam");

		foreach (var child in childNodesList)
		{
			var id = child.GetStringValue("ID");
			var newItem = new ChatLimitDataItem();
			newItem.ID = id;
			newItem.ChannelName = child.GetStringValue("ChannelName");
			newItem.TimeLimit = child.GetFloatValue("TimeLimit");
			newItem.Param1 = child.GetStringValue("Param1");
			newItem.Param2 = child.GetStringValue("Param2");
			newItem.CountLimit = child.GetIntValue("CountLimit");

			mDic[id] = newItem;
		}
	}

	public static ChatLimitDataItem GetChatLimitItem(string id)
	{
		ChatLimitDataItem item = null;
		if (mDic.TryGetValue(id, out item))
		{
			return item;
		}

		return null;
	}

	public static List<ChatLimitDataItem> GetChatLimitList()
	{
		// Builds a new list on each call, so adding or removing entries leaves mDic alone, though
		// the items are shared; order follows dictionary enumeration, not the file.
		var list = new List<ChatLimitDataItem>();
		foreach (var pair in mDic)
		{
			list.Add(pair.Value);
		}
		return list;
	}


}

[LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class ChatLimitDataItem
{
	public string ID;
	public string ChannelName;
	public float TimeLimit;
	public int CountLimit;
	public string Param1;
	public string Param2;
}
