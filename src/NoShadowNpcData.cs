/*
 * Builds one static map from NPC config ID to a shadow flag, merged from five config tables. Init
 * clears the map once and then starts five loads, each with its own completion callback. The
 * callbacks only add entries and never clear, so every table contributes to the same map. An ID
 * already present is kept and the duplicate is logged as an error. Which table's row wins for a
 * shared ID therefore depends on the order the loads complete. GetInfoByCfgID reads the result.
 */
using System.Collections.Generic;
using TinyBinaryXml;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class NoShadowNpcData : IConfigData
{
	/// <summary>
	/// Shared by all five tables and keyed by config ID.
	/// </summary>
	public static Dictionary<long, NoShadowNpcInfo> mNpcShadowDic = new Dictionary<long, NoShadowNpcInfo>();

	public override void Init()
	{
		// The map is cleared only here, not in the callbacks, so the five tables accumulate into
		// one map instead of replacing each other.
		mNpcShadowDic.Clear();
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "door_npc"), LoadDoorNpcDataComplete, null, ".bytes", false);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "func_npc"), LoadFuncNpcDataComplete, null, ".bytes", false);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "trap_npc"), LoadTrapNpcDataComplete, null, ".bytes", false);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "world_npc"), LoadWorldNpcDataComplete, null, ".bytes", false);
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "npc"), LoadNpcDataComplete, null, ".bytes", false);
	}

	private void LoadDoorNpcDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("door_npcs/door_npc");
			foreach (TbXmlNode item in nodes)
			{
				NoShadowNpcInfo noShadowNpcInfo = new NoShadowNpcInfo();
				// Only this table reads ID as a long. The other four read an int and widen it to
				// long.
				noShadowNpcInfo.ID = item.GetLongValue("ID", 0L);
				// True only when the attribute is exactly 1. An absent attribute or any other
				// value gives false.
				noShadowNpcInfo.NoCastShadow = ((item.GetIntValue("NoCastShadow", 0) == 1) ? true : false);
				// The first entry for an ID wins across all five tables. A duplicate is logged and
				// does not replace it.
				if (!mNpcShadowDic.ContainsKey(noShadowNpcInfo.ID))
				{
					mNpcShadowDic.Add(noShadowNpcInfo.ID, noShadowNpcInfo);
				}
				else
				{
					LogManager.Instance.LogError("ID is repeat please subtitute: " + noShadowNpcInfo.ID);
				}
			}
		}
	}

	private void LoadFuncNpcDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("func_npcs/func_npc");
			foreach (TbXmlNode item in nodes)
			{
				NoShadowNpcInfo noShadowNpcInfo = new NoShadowNpcInfo();
				// Same row handling as the door table, except that ID is read as an int.
				noShadowNpcInfo.ID = item.GetIntValue("ID", 0);
				noShadowNpcInfo.NoCastShadow = ((item.GetIntValue("NoCastShadow", 0) == 1) ? true : false);
				if (!mNpcShadowDic.ContainsKey(noShadowNpcInfo.ID))
				{
					mNpcShadowDic.Add(noShadowNpcInfo.ID, noShadowNpcInfo);
				}
				else
				{
					LogManager.Instance.LogError("ID is repeat please subtitute: " + noShadowNpcInfo.ID);
				}
			}
		}
	}

	private void LoadTrapNpcDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("trap_npcs/trap_npc");
			foreach (TbXmlNode item in nodes)
			{
				NoShadowNpcInfo noShadowNpcInfo = new NoShadowNpcInfo();
				// Same row handling as the door table, except that ID is read as an int.
				noShadowNpcInfo.ID = item.GetIntValue("ID", 0);
				noShadowNpcInfo.NoCastShadow = ((item.GetIntValue("NoCastShadow", 0) == 1) ? true : false);
				if (!mNpcShadowDic.ContainsKey(noShadowNpcInfo.ID))
				{
					mNpcShadowDic.Add(noShadowNpcInfo.ID, noShadowNpcInfo);
				}
				else
				{
					LogManager.Instance.LogError("ID is repeat please subtitute: " + noShadowNpcInfo.ID);
				}
			}
		}
	}

	private void LoadWorldNpcDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("world_npcs/world_npc");
			foreach (TbXmlNode item in nodes)
			{
				NoShadowNpcInfo noShadowNpcInfo = new NoShadowNpcInfo();
				// Same row handling as the door table, except that ID is read as an int.
				noShadowNpcInfo.ID = item.GetIntValue("ID", 0);
				noShadowNpcInfo.NoCastShadow = ((item.GetIntValue("NoCastShadow", 0) == 1) ? true : false);
				if (!mNpcShadowDic.ContainsKey(noShadowNpcInfo.ID))
				{
					mNpcShadowDic.Add(noShadowNpcInfo.ID, noShadowNpcInfo);
				}
				else
				{
					LogManager.Instance.LogError("ID is repeat please subtitute: " + noShadowNpcInfo.ID);
				}
			}
		}
	}

	private void LoadNpcDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (!(textAsset == null))
		{
			TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
			List<TbXmlNode> nodes = docNode.GetNodes("npcs/npc");
			foreach (TbXmlNode item in nodes)
			{
				NoShadowNpcInfo noShadowNpcInfo = new NoShadowNpcInfo();
				// Same row handling as the door table, except that ID is read as an int.
				noShadowNpcInfo.ID = item.GetIntValue("ID", 0);
				noShadowNpcInfo.NoCastShadow = ((item.GetIntValue("NoCastShadow", 0) == 1) ? true : false);
				if (!mNpcShadowDic.ContainsKey(noShadowNpcInfo.ID))
				{
					mNpcShadowDic.Add(noShadowNpcInfo.ID, noShadowNpcInfo);
				}
				else
				{
					LogManager.Instance.LogError("ID is repeat please subtitute: " + noShadowNpcInfo.ID);
				}
			}
		}
	}

	/// <summary>
	/// TryGetValue leaves value null for an unknown ID, so callers get null rather than an
	/// exception.
	/// </summary>
	public static NoShadowNpcInfo GetInfoByCfgID(long ID)
	{
		NoShadowNpcInfo value = null;
		mNpcShadowDic.TryGetValue(ID, out value);
		return value;
	}
}
