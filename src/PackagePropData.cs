/*
 * Loads the packageprop config table into two static maps and exposes them to Lua. Init starts an
 * asynchronous asset load. Its callback parses each packageprop node into a PackageProp and files
 * it under its Key: in the base map when Tab equals ElePropertyTab.BaseProeprty, otherwise in the
 * other map. The Lua getters copy either a map's keys or one key's rows into new 1-based
 * LuaTables, and GetPackageProp searches both maps by name. Before the first load completes, the
 * maps are empty.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
using TinyBinaryXml;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp]
public class PackagePropData:IConfigData
{
    private static Dictionary<string, List<PackageProp>> mPackageBasePropDic = new Dictionary<string, List<PackageProp>>();
    private static Dictionary<string, List<PackageProp>> mPackageOtherPropDic = new Dictionary<string, List<PackageProp>>();

    public PackagePropData()
    {
    }

	public override void Init()
	{
        // The load is asynchronous, so lookups made before the callback runs get empty tables or
        // null.
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(ResourcesDefine.mConfigPath, "packageprop"), LoadPackagePropComplete, null, ".bytes");
	}

    private static void LoadPackagePropComplete(UnityEngine.Object o, System.Object obj)
    {
        TextAsset mwkAsset = o as TextAsset;
        // On a null or non-TextAsset result, it returns before clearing, so any previously loaded
        // rows stay in place.
        if (mwkAsset == null)
        {
            return;
        }

        // Clearing first means a repeated load replaces the rows instead of appending duplicates
        // to the lists.
        mPackageBasePropDic.Clear();
        mPackageOtherPropDic.Clear();
        TbXmlNode doc = TbXml.Load(mwkAsset.bytes).docNode;
        List<TbXmlNode> boxNodes = doc.GetNodes("packageprops/packageprop");
        foreach (TbXmlNode boxNode in boxNodes)
        {
            PackageProp prop = new PackageProp();
            prop.name = boxNode.GetStringValue("Property");
            prop.sprite = boxNode.GetStringValue("Sprite");
            prop.key = boxNode.GetStringValue("Key");
            prop.tab = boxNode.GetIntValue("Tab");
            prop.formula = boxNode.GetStringValue("Formula");
            prop.prop_odds = boxNode.GetStringValue("PropertyInc");
            string t = boxNode.GetStringValue("Des");
            // Des is split on commas, so "a,b" gives {"a","b"}, and text without a comma gives a
            // one-element array.
            prop.desc = t.Split(',');
            if (prop.tab == (int)ElePropertyTab.BaseProeprty)
            {
                // Rows that share a Key are grouped into one list, in file order.
                if (!mPackageBasePropDic.ContainsKey(prop.key))
                {
                    List<PackageProp> mList = new List<PackageProp>();
                    mList.Add(prop);
                    mPackageBasePropDic.Add(prop.key, mList);
                }
                else
                {
                    mPackageBasePropDic[prop.key].Add(prop);
                }
            }
            else
            {
                if (!mPackageOtherPropDic.ContainsKey(prop.key))
                {
                    List<PackageProp> mList = new List<PackageProp>();
                    mList.Add(prop);
                    mPackageOtherPropDic.Add(prop.key, mList);
                }
                else
                {
                    mPackageOtherPropDic[prop.key].Add(prop);
                }
            }
        }
    }

    public static LuaTable GetPackageBaseProp(string key)
    {
        LuaTable result = LuaManager.Instance.Lua.NewTable();
        if (!mPackageBasePropDic.ContainsKey(key))
        {
            return result;
        }
        // Lua arrays start at 1, so three rows under a key land at indices 1, 2 and 3.
        int i = 1;
        foreach (var item in mPackageBasePropDic[key])
        {
            result.Set(i, item);
            i++;
        }
        return result;
    }

    public static LuaTable GetPackageBaseKey()
    {
        LuaTable result = LuaManager.Instance.Lua.NewTable();
        int i = 1;
        // The order of the keys follows the dictionary's enumeration, not the file's order.
        foreach(var item in mPackageBasePropDic)
        {
            result.Set(i, item.Key);
            i++;
        }
        return result;
    }

    public static LuaTable GetPackageOtherProp(string key)
    {
        LuaTable result = LuaManager.Instance.Lua.NewTable();
        if (!mPackageOtherPropDic.ContainsKey(key))
        {
            return result;
        }
        int i = 1;
        foreach (var item in mPackageOtherPropDic[key])
        {
            result.Set(i, item);
            i++;
        }
        return result;
    }

    public static LuaTable GetPackageOtherKey()
    {
        LuaTable result = LuaManager.Instance.Lua.NewTable();
        int i = 1;
        foreach (var item in mPackageOtherPropDic)
        {
            result.Set(i, item.Key);
            i++;
        }
        return result;
    }

    /// <summary>
    /// Matches on the Property column (name), not on Key, and returns the first hit, or null when
    /// no row matches.
    /// </summary>
    public static PackageProp GetPackageProp(string prop)
    {
        foreach (var item in mPackageBasePropDic)
        {
            foreach (var packageProp in item.Value)
            {
                if (packageProp.name == prop)
                {
                    return packageProp;
                }
            }
        }
        // The other map is searched only when no base row has the name, so a base row wins over a
        // same-named other row.
        foreach (var item in mPackageOtherPropDic)
        {
            foreach (var packageProp in item.Value)
            {
                if (packageProp.name == prop)
                {
                    return packageProp;
                }
            }
        }
        return null;
    }
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp]
public class PackageProp
{
    public string name;
    public string sprite;
    public string key;
    public int tab;
    public string formula;
    public string prop_odds;
    public string[] desc;
}
