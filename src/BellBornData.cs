/*
 * Reads the BellBornEvents config into two static tables: events grouped by timeStep, and a list
 * of timed positions kept in file order. Init only starts the asset load, and LoadDataComplete
 * feeds each event node to AddDataData and each Position node to AddPositionData. GetBellEvents
 * then picks the nearest event group after a given time. GetBellEvent finds the position entries
 * on either side of a time, which relies on the file listing positions in ascending time order.
 */
using UnityEngine;
using Object = UnityEngine.Object;
using System.Collections.Generic;
using TinyBinaryXml;
using XLua;

[LuaCallCSharp(GenFlag.No)]
[Hotfix(HotfixFlag.Stateless)]
public class BellBornEventsData : IConfigData
{
    public static Dictionary<ushort, List<BellBornEventItem>> sBellEventDic = new Dictionary<ushort, List<BellBornEventItem>>();
    public static List<BellBornPosition> sBellPosition = new List<BellBornPosition>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(ResourcesDefine.mConfigPath + "BellBornEvents", LoadDataComplete);
    }

    private void LoadDataComplete(Object o, object obj)
    {
        TextAsset textAsset = o as TextAsset;
        if (textAsset == null)
            return;

        // Neither table is cleared in this callback, so each run of it appends to whatever an
        // earlier run stored.
        TbXmlNode docNode = TbXml.Load(textAsset.bytes).docNode;
        List<TbXmlNode> eventNodes = docNode.GetNodes("BellBornEvents/BellBornEvent");
        List<TbXmlNode> positionNodes = docNode.GetNodes("BellBornEvents/BellBornPosition/Position");
        foreach (TbXmlNode node in eventNodes)
        {
            AddDataData(node);
        }
        foreach (TbXmlNode node in positionNodes)
        {
            AddPositionData(node);
        }
    }

    static void AddPositionData(TbXmlNode node)
    {
        BellBornPosition data = new BellBornPosition();
        data.time = node.GetUShortValue("time");
        data.info = node.GetStringValue("info");
        sBellPosition.Add(data);
    }

    static void AddDataData(TbXmlNode node)
    {
        BellBornEventItem data = new BellBornEventItem();
        data.timeStep = node.GetUShortValue("timeStep");
        data.pos = new Vector3(node.GetFloatValue("x"), node.GetFloatValue("y"), node.GetFloatValue("z"));
        data.Range = node.GetFloatValue("Range");
        data.closeBefore = node.GetUShortValue("closeBefore");
        // duration is the step minus the close lead; for example, timeStep 60 with closeBefore 10
        // gives 50.
        data.duration = (ushort)(data.timeStep - data.closeBefore);
        // Events that share a timeStep go into one list, which is created when the first event for
        // that step arrives.
        if (!sBellEventDic.ContainsKey(data.timeStep))
        {
            sBellEventDic[data.timeStep] = new List<BellBornEventItem>();
        }
        sBellEventDic[data.timeStep].Add(data);
    }

    /// <summary>
    /// Scans every key for the smallest timeStep strictly after atTime; with keys 30, 60 and 90,
    /// atTime 60 returns the 90 list and atTime 90 returns null.
    /// </summary>
    public static List<BellBornEventItem> GetBellEvents(int atTime)
    {
        int minstep = int.MaxValue;
        foreach (var v in sBellEventDic)
        {
            if (v.Key > atTime && v.Key < minstep)
            {
                minstep = v.Key;
            }
        }
        if (minstep < int.MaxValue)
        {
            // The cast back to ushort loses nothing, because minstep was taken from a ushort key.
            List<BellBornEventItem> retList = sBellEventDic[(ushort)minstep];
            return retList;
        }
        return null;
    }

    /// <summary>
    /// Both outputs are null when no positions are loaded. With times 10, 20 and 30, atTime 5 gives
    /// 10 and 20, and atTime 30 or later gives 30 with no next. Both atTime 15 and atTime exactly
    /// 20 give 10 and 20, because the first entry whose time is at or past atTime becomes the next
    /// one.
    /// </summary>
    public static void GetBellEvent(int atTime, out BellBornPosition currBellItem, out BellBornPosition nextBellItem)
    {
        currBellItem = null;
        nextBellItem = null;
        int count = sBellPosition.Count;
        if (count < 1)
            return;

        if (atTime < sBellPosition[0].time)
        {
            currBellItem = sBellPosition[0];
            if (count > 1)
                nextBellItem = sBellPosition[1];
        }
        else if (atTime >= sBellPosition[count - 1].time)
        {
            currBellItem = sBellPosition[count - 1];
        }
        else
        {
            for (int i = 1; i < count; i++)
            {
                BellBornPosition bellPosition = sBellPosition[i];
                if (bellPosition.time >= atTime)
                {
                    currBellItem = sBellPosition[i - 1];
                    nextBellItem = sBellPosition[i];
                    break;
                }
            }
        }
    }
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class BellBornEventItem
{
    public ushort timeStep;
    public Vector3 pos;
    public float Range;
    public ushort closeBefore;
    public ushort duration;
    public int currentTime;
}

[Hotfix(HotfixFlag.Stateless)]
[LuaCallCSharp(GenFlag.No)]
public class BellBornPosition
{
    public ushort time;
    public string info;
}
