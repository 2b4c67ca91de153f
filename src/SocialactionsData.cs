/*
 * Loads the "socialaction" config asset as tiny binary XML and turns each socialaction node into a
 * SocialactionData. The results go into a static dictionary keyed by ID, alongside a list of
 * distinct action names. Init only starts the load, with LoadSocialactionDataComplete as the
 * callback. The two static getters then read whatever that callback last stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using XLua;

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SocialactionsData : IConfigData
{
    /// <summary>
    /// Filled only by LoadSocialactionDataComplete. It is emptied and rebuilt each time a TextAsset
    /// arrives.
    /// </summary>
    public static Dictionary<long, SocialactionData> mSocialactionDataList = new Dictionary<long, SocialactionData>();

    private static List<string> mSocialActions = new List<string>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(GameTools.StringBuilder(new object[2] { ResourcesDefine.mConfigPath, "socialaction" }), LoadSocialactionDataComplete, null, ".bytes", false);
    }

    /// <summary>
    /// If the loaded object is not a TextAsset, nothing is touched and previously loaded entries
    /// stay in place.
    /// </summary>
    public static void LoadSocialactionDataComplete(UnityEngine.Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (!(textAsset == null))
        {
            mSocialactionDataList.Clear();
            TinyBinaryXml.TbXmlNode docNode = TinyBinaryXml.TbXml.Load(textAsset.bytes).docNode;
            List<TinyBinaryXml.TbXmlNode> nodes = docNode.GetNodes("socialactions/socialaction");
            foreach (TinyBinaryXml.TbXmlNode item in nodes)
            {
                SocialactionData socialactionData = new SocialactionData();
                socialactionData.ID = item.GetLongValue("ID", 0L);
                socialactionData.ActionName = item.GetStringValue("ActionName", string.Empty);
                // Each non-empty action name is added once, in the order it is first seen. Rows
                // with an empty name still get an entry in the dictionary.
                if (!string.IsNullOrEmpty(socialactionData.ActionName) && !mSocialActions.Contains(socialactionData.ActionName))
                {
                    mSocialActions.Add(socialactionData.ActionName);
                }

                // When the attribute is absent, the string default "5000" is parsed instead, so
                // LastTime becomes 5000.
                socialactionData.LastTime = GameTools.FloatParse(item.GetStringValue("LastTime", "5000"));
                socialactionData.EffectName = item.GetIntValue("EffectName", 0);
                socialactionData.IsLocal = item.GetIntValue("IsLocal", 0);
                // The offset is written as "x,y,z" and parsed with the invariant culture, so
                // "0.5,1,0" gives Vector3(0.5, 1, 0). An empty value leaves the default zero
                // vector, and parts beyond the third are ignored.
                string stringValue = item.GetStringValue("EffectOffect", string.Empty);
                if (stringValue != string.Empty)
                {
                    string[] array = stringValue.Split(',');
                    socialactionData.EffectOffect = new Vector3(float.Parse(array[0], CultureInfo.InvariantCulture), float.Parse(array[1], CultureInfo.InvariantCulture), float.Parse(array[2], CultureInfo.InvariantCulture));
                }

                socialactionData.OverState = item.GetStringValue("OverState", string.Empty);
                // On a repeated ID the first row wins; later rows with that ID are logged and
                // dropped.
                if (!mSocialactionDataList.ContainsKey(socialactionData.ID))
                {
                    mSocialactionDataList.Add(socialactionData.ID, socialactionData);
                }
                else
                {
                    LogManager.Instance.LogError(new object[2] { "socialaction repeat:", socialactionData.ID });
                }
            }
        }
    }

    /// <summary>
    /// Returns the live list itself, not a copy.
    /// </summary>
    public static List<string> GetSocialActions()
    {
        return mSocialActions;
    }

    public static SocialactionData GetSocialactionData(long id)
    {
        // Stays null when the ID is unknown, so callers must check the result.
        SocialactionData value = null;
        if (mSocialactionDataList.TryGetValue(id, out value))
        {
        }

        return value;
    }
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class SocialactionData
{
    public long ID;

    public string ActionName;

    public float LastTime;

    public int EffectName;

    public int IsLocal;

    public Vector3 EffectOffect;

    public string OverState;
}
