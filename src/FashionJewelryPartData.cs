/*
 * Loads jewelry part rows into two static indexes keyed by job: one dictionary per job keyed by
 * part for single lookups, and one list per job holding that job's rows in file order. Init
 * requests the asset only while the loaded flag is unset, and both getters return null until the
 * callback has filled them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TinyBinaryXml;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class FashionJewelryPartData
{
	public static Dictionary<byte, Dictionary<byte, FashionJewelryPartItem>> mFashionJewelryPartDic = new Dictionary<byte, Dictionary<byte, FashionJewelryPartItem>>();
	public static Dictionary<byte,List<FashionJewelryPartItem>> mFashionJewelryPartsDic = new Dictionary<byte, List<FashionJewelryPartItem>>();

	public static void Init()
	{
		if (fashionJewelryDataLoaded)
			return;
		
		IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "fashion_jewelry_part", LoadFashionDataComplete);
	}

	public static bool DataLoaded()
	{
		return fashionJewelryDataLoaded;
	}

	private static bool fashionJewelryDataLoaded = false;

	private static void LoadFashionDataComplete(UnityEngine.Object o, object obj)
	{
		TextAsset ta = o as TextAsset;
		if (ta == null)
			return;

		// Set only when a TextAsset arrived, so a failed load leaves Init free to request the
		// asset again.
		fashionJewelryDataLoaded = true;

		TbXmlNode docNode = TbXml.Load(ta.bytes).docNode;
		List<TbXmlNode> fashionNodes = docNode.GetNodes("fashion_jewelry_parts/fashion_jewelry_part");

		foreach (TbXmlNode node in fashionNodes)
		{
			int ID = node.GetIntValue("ID");

			FashionJewelryPartItem item = new FashionJewelryPartItem();
			item.ID = ID;
			item.job = node.GetByteValue("job");
			item.part = node.GetByteValue("part");
			item.path = node.GetStringValue("path");

			// Both per-job containers are created together, so the two dictionaries always share
			// the same job keys.
			if (!mFashionJewelryPartDic.ContainsKey (item.job)) {
				mFashionJewelryPartDic [item.job] = new Dictionary<byte, FashionJewelryPartItem> ();
				mFashionJewelryPartsDic [item.job] = new List<FashionJewelryPartItem> ();
			}

			// Add throws on a second row with the same job and part, leaving the earlier rows
			// already inserted and this row missing from the list.
			mFashionJewelryPartDic[item.job].Add(item.part,item);
			mFashionJewelryPartsDic [item.job].Add (item);
		}
	}

	public static FashionJewelryPartItem GetItemByID(byte job,byte part)
	{
		FashionJewelryPartItem item =null;
		Dictionary<byte, FashionJewelryPartItem> dic = null;
		// A missing job leaves dic null, which the next check handles before any part lookup.
		mFashionJewelryPartDic.TryGetValue (job,out dic);
		if (dic!=null && dic.TryGetValue (part, out item)) {
			return item;
		}
		return null;
	}

	/// <summary>
	/// Returns the shared per-job list itself, or null when no row had this job.
	/// </summary>
	public static List<FashionJewelryPartItem> GetJewelryPartsByJob(byte job){
		if(mFashionJewelryPartsDic.ContainsKey(job)){
			return mFashionJewelryPartsDic [job];
		}
		return null;
	}
}
