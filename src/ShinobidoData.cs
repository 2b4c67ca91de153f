/*
 * Loads the title_exchange table once into a static list of titles and serves that list whole or
 * by id. Rows sharing a TitleID merge into one entry, with LimitType deciding whether Param2 fills
 * neednum or rankFirstCount. The loaded flag stops Init from starting a second load.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix]
public class ShinobidoData: IConfigData
{
	public static List<ShinobidoTitleData> mShinobidoTitleList = new List<ShinobidoTitleData>();
	/// <summary>
	/// Set only once a text asset arrives, so a failed load lets a later Init try again.
	/// </summary>
	private static bool shinobidoDataLoaded = false;

	public static bool ShinobidoDataLoaded()
	{
		if( shinobidoDataLoaded )
		{
			return true;
		}
		return false;
	}
	
	public override void Init()
	{
		if( shinobidoDataLoaded )
		{
			return;
		}
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "title_exchange", LoadShinobidoDataComplete, null, ".bytes");
	}
	
	static void LoadShinobidoDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset textAsset = o as TextAsset;
		if (textAsset == null)
			return;
		
		shinobidoDataLoaded = true;
		
		TbXmlNode rootNode = TbXml.Load(textAsset.bytes).docNode;
		List<TbXmlNode> xmlNodes = rootNode.GetNodes("title_exchanges/title_exchange");
		ShinobidoTitleData shinobidoTitleData;
		foreach (TbXmlNode node in xmlNodes)
		{
			shinobidoTitleData = new ShinobidoTitleData();
			shinobidoTitleData.id = node.GetIntValue("TitleID");
			// A later row with an existing TitleID updates only the field its LimitType picks. For
			// example, rows (5, type 0, Param2 10) and (5, type 1, Param2 3) merge into one title
			// with neednum 10 and rankFirstCount 3, keeping the first row's name.
			if(mShinobidoTitleList.Count > 0)
			{
				bool hasSame = false;
				for(int index = 0; index < mShinobidoTitleList.Count; index++)
				{
					if(mShinobidoTitleList[index].id == node.GetIntValue("TitleID"))
					{
						hasSame = true;
						if(node.GetIntValue("LimitType") == 0)
						{
							mShinobidoTitleList[index].neednum = node.GetIntValue("Param2");
						}
						else
						{
							mShinobidoTitleList[index].rankFirstCount = node.GetIntValue("Param2");
						}
						break;
					}
				}
				if(hasSame)
				{
					continue;
				}
			}
			shinobidoTitleData.name = node.GetStringValue("Name");
			if(node.GetIntValue("LimitType") == 0)
			{
				shinobidoTitleData.neednum = node.GetIntValue("Param2");
				shinobidoTitleData.rankFirstCount = 0;
			}
			else
			{
				shinobidoTitleData.neednum = 0;
				shinobidoTitleData.rankFirstCount = node.GetIntValue("Param2");
			}
			mShinobidoTitleList.Add(shinobidoTitleData);
		}
	}

	/// <summary>
	/// Returns the live list itself, so changes a caller makes affect every later lookup.
	/// </summary>
	public static List<ShinobidoTitleData> GetShinobidoTitleData()
	{
		return mShinobidoTitleList;
	}
	
	/// <summary>
	/// Linear scan that returns the first title with this id, or null.
	/// </summary>
	public static ShinobidoTitleData GetInfoById(int id)
	{
		foreach(ShinobidoTitleData temp in mShinobidoTitleList)
		{
			if(temp.id == id)
			{
				return temp;
			}
		}
		return null;
	}
}

[Hotfix]
[LuaCallCSharp(GenFlag.No)]
public class ShinobidoTitleData
{
	public int id;
	public string name;
	public int neednum;
	public int rankFirstCount;
}
