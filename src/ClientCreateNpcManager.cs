/*
 * Spawns the client-side NPCs configured for a scene's main ID, placing each at its configured
 * position and rotation and giving patrol NPCs their patrol mode and path.
 */
using System.Collections.Generic;
using UnityEngine;

[XLua.LuaCallCSharp(XLua.GenFlag.No)]
[XLua.Hotfix(XLua.HotfixFlag.Stateless)]
public class ClientCreateNpcManager : MonoBehaviour
{
	private static ClientCreateNpcManager mInstance;

	public static ClientCreateNpcManager Instance
	{
			get
			{
					return mInstance;
			}
	}

void Awake()
{
   mInstance = this;
}

public void CreateSceneClientCreateNpc(int sceneId){
	GameDefine.SceneInfo sceneInfo = GameData.GetSceneInfo (sceneId);
	if (sceneInfo == null)
		return;
	List<ClientCreateNpcInfo> npcList = ClientCreateNpcData.GetNpcListBySceneID (sceneInfo.mMainID);
	if (npcList == null || npcList.Count == 0)
		return;
	for (int i=0; i<npcList.Count; i++)
	{
		ClientCreateNpcInfo npc = npcList[i];
		if (npc == null)
			continue;
		// The ID is the current UTC time plus the loop index, so NPCs created in one call get
		// distinct IDs; entries that are null or fail to create are skipped.
		IUnitObject unit = UnitObjectManager.Instance.CreateLocalNpcUnit ((int)TimeSyncManager.Instance.GetUTCTime () + i, npc.NpcID, npc.Script, npc.BornPos);
		if (unit == null)
			continue;
		unit.Rotation = Quaternion.Euler (npc.BornRotation);
		if (unit is PatrolNpcObject) {
			PatrolNpcObject patrol = unit as PatrolNpcObject;
			var pathList = ClientCreateNpcData.GetPathListByID(npc.PathID);
			patrol.PatrolMode = npc.PatrolMode;
			patrol.PathList = pathList;
		}
	}
}
}
