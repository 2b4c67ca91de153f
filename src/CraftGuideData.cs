/*
 * Loads the craft guide table into one static list that every caller shares. Init requests the
 * craft_guide asset and passes LoadCraftGuideComplete as its callback. The callback rebuilds the
 * list from each craft_guide node, so readers see the rows of the last successful parse.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using System;
using XLua;
using TinyBinaryXml;

[Hotfix]
[LuaCallCSharp]
public class CraftGuideData : IConfigData
{
	public override void Init()
	{
		IResManager.Instance.LoadAsset (GameTools.StringBuilder(ResourcesDefine.mConfigPath,"craft_guide"),LoadCraftGuideComplete,null,".bytes");
	}

	static void LoadCraftGuideComplete(UnityEngine.Object o,object obj)
	{
		UnityEngine.TextAsset mTextAsset = o as UnityEngine.TextAsset;
		// Any result other than a TextAsset returns here, so the previous list stays as it was.
		if (mTextAsset == null)
			return;
		// Clearing first means a repeat load replaces the entries rather than appending
		// duplicates.
		mCraftGuideList.Clear();
		var xmlDoc = TbXml.Load(mTextAsset.bytes);
		var docNode = xmlDoc.docNode;			
		var nodes = docNode.GetNodes("craft_guides/craft_guide");
		foreach (var node in nodes)
		{
			CraftGuideInfo mCraftGuide = new CraftGuideInfo ();
			string mNeedItemIcon = node.GetStringValue("NeedItemIcon", "");		
			// NeedItemIcon is comma-separated: "a,b" gives two entries, and a missing attribute
			// gives one empty string.
			string[] mNeedItemIconArray = mNeedItemIcon.Split (',');
			mCraftGuide.NeedItemIcon = new List<string> ();
			for (int j = 0; j < mNeedItemIconArray.Length; j++) {
				var value1 = mNeedItemIconArray [j];
				mCraftGuide.NeedItemIcon.Add (value1);
			}
			mCraftGuide.GetItemIcon = node.GetStringValue("GetItemIcon", "");
			mCraftGuide.Recommend = node.GetIntValue("Recommend", 0);
			mCraftGuideList.Add (mCraftGuide);
		}
	}

	public static List<CraftGuideInfo> mCraftGuideList = new List<CraftGuideInfo> ();
}



[Hotfix]
[LuaCallCSharp]
public class CraftGuideInfo
{
	public List<string> NeedItemIcon;
	public string GetItemIcon;
	public  int Recommend;
}
