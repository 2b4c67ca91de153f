/*
 * Loads two config assets: NPCs the client spawns itself, grouped by scene, and patrol paths, each
 * a list of steps keyed by path ID. Init starts both loads, and each callback clears and rebuilds
 * only its own dictionary, so they do not depend on one another's order. Lookups return the stored
 * lists, or null for an unknown key.
 */
using System;
using XLua;
using UnityEngine;
using System.Collections.Generic;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class ClientCreateNpcData : IConfigData
{
	/// <summary>
	/// Scene ID to every spawn record for that scene, in file order.
	/// </summary>
	public static Dictionary<long, List<ClientCreateNpcInfo>> mClientCreateNpcDic = new Dictionary<long, List<ClientCreateNpcInfo>>();
	public static Dictionary<long, List<PatrolPathInfo>> mPatrolPathDic = new Dictionary<long, List<PatrolPathInfo>>();

	public override void Init()
	{
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "client_create_npc"), LoadClientCreateNpcComplete, null, ".bytes");
		IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "npc_patrol_path"), LoadNpcPatrolPathComplete, null, ".bytes");
	}

	private void LoadClientCreateNpcComplete(UnityEngine.Object o, System.Object obj)
	{
		var pointTime = o as TextAsset;
		if (pointTime == null) return;

		mClientCreateNpcDic.Clear();

		TbXml r = TbXml.Load(pointTime.bytes);
		TbXmlNode node = r.docNode;

		List<TbXmlNode> childNodesList = node.GetNodes("client_create_npcs/client_create_npc");

		foreach (var child in childNodesList)
		{
			var newItem = new ClientCreateNpcInfo();
			newItem.ID = child.GetLongValue("ID");
			newItem.NpcID = child.GetLongValue("NpcID");
			newItem.SceneID = child.GetIntValue("SceneID");
			newItem.Script = child.GetStringValue("Script");

			float x = child.GetFloatValue("x");
			float y = child.GetFloatValue("y");
			float z = child.GetFloatValue("z");

			float ay = child.GetFloatValue("ay");

			newItem.BornPos = new Vector3(x, y, z);
			// The file gives the yaw in radians, and it becomes degrees about the Y axis, so ay =
			// 1.5708 yields roughly (0, 90, 0).
			newItem.BornRotation = new Vector3(0, ay * Mathf.Rad2Deg, 0);
			newItem.PathID = child.GetLongValue("PathID");
			newItem.PatrolMode = child.GetIntValue("PatrolMode");

			if (mClientCreateNpcDic.ContainsKey(newItem.SceneID))
			{
				mClientCreateNpcDic[newItem.SceneID].Add(newItem);
			}
			else
			{
				List<ClientCreateNpcInfo> list = new List<ClientCreateNpcInfo>();
				list.Add(newItem);
				mClientCreateNpcDic.Add(newItem.SceneID, list);
			}
		}
	}

	public static List<ClientCreateNpcInfo> GetNpcListBySceneID(int sceneID)
	{
		if (mClientCreateNpcDic.ContainsKey(sceneID))
		{
			// Returns the stored list, not a copy, so callers share it with the dictionary.
			return mClientCreateNpcDic[sceneID];
		}
		return null;
	}

	private void LoadNpcPatrolPathComplete(UnityEngine.Object o, System.Object obj)
	{
		var pointTime = o as TextAsset;
		if (pointTime == null) return;

		mPatrolPathDic.Clear();

		TbXml r = TbXml.Load(pointTime.bytes);
		TbXmlNode node = r.docNode;

		List<TbXmlNode> childNodesList = node.GetNodes("Object/Property");
		// With no Property nodes the method stops after clearing, leaving no paths at all.
		if (null == childNodesList)
			return;
		foreach (var child in childNodesList)
		{
			long pathID = (long)child.GetLongValue("ID");

			List<TbXmlNode> stepNodes = child.GetNodes("Step");
			// A Property without Step children adds nothing for its path ID.
			if (null == stepNodes)
			{
				continue;
			}

			foreach (var pathNode in stepNodes)
			{
				var newStep = new PatrolPathInfo();
				newStep.StepID = (long)pathNode.GetLongValue("ID");
				float x = pathNode.GetFloatValue("x");
				float z = pathNode.GetFloatValue("z");
				// Steps lie on the ground plane: only x and z are read, and y is always 0.
				newStep.Pos = new Vector3(x, 0, z);
				newStep.ResetTime = (long)pathNode.GetLongValue("ResetTime");

				// Steps are appended in file order; two Property nodes with the same ID merge
				// their steps into one list.
				if (mPatrolPathDic.ContainsKey(pathID))
				{
					mPatrolPathDic[pathID].Add(newStep);
				}
				else
				{
					List<PatrolPathInfo> list = new List<PatrolPathInfo>();
					list.Add(newStep);
					mPatrolPathDic.Add(pathID, list);
				}
			}
		}
	}

	public static List<PatrolPathInfo> GetPathListByID(long pathId)
	{
		if (mPatrolPathDic.ContainsKey(pathId))
		{
			return mPatrolPathDic[pathId];
		}
		return null;
	}
}

[LuaCallCSharp(GenFlag.No), Hotfix(HotfixFlag.Stateless)]
public class ClientCreateNpcInfo
{
	public long ID;
	public long NpcID;
	public int SceneID;
	public string Script;

	public Vector3 BornPos;
	public Vector3 BornRotation;

	public long PathID;
	public int PatrolMode;
}

/// <summary>
/// One waypoint of a patrol path, with its own step ID and a ResetTime read from the file.
/// </summary>
public class PatrolPathInfo
{
	public long StepID;
	public Vector3 Pos;
	public long ResetTime;
}
