/*
 * Holds one chapter row as parsed by ChapterData, which shares each instance across its ID, group,
 * scene and NPC lookups.
 */
using XLua;
using System.Collections.Generic;
using UnityEngine;

[Hotfix(HotfixFlag.Stateless), LuaCallCSharp(GenFlag.No)]
public class CopyItem
{
	public long Id;
	public string Name; 					
	public int BeginStoryId; 		
	public int EndStoryId; 			
	public string Unlocklevel; 		
	public int LevelLimit; 			
	public int SceneId; 			
	public string DropIcons; 		
	public int LimitCount; 	
	public string StarCond1; 		
	public string StarCond2; 		
	public int RecoFightVal; 		
	public int Time; 				
	/// <summary>
	/// After loading, this holds at least one point, one per semicolon-separated segment of
	/// AutoPath.
	/// </summary>
	public List<Vector3> Path; 		
	public int Level; 				
	public int TargetScene; 			
	public Vector3 pos;	
	public string Num;
	public long FuncNpcID;
	public string BattleInfo;
	public string BattlePhoto;
	public long PartnerID;
	public string FirstDropIcons;
	public bool TempPartnerBattle;
	public int Difficult;
}
