/*
 * Keeps three static lookup tables: treasure use conditions, companion actions by distance and
 * companion states. The Load…Complete callbacks fill them and the Get… methods read them, so each
 * table must be loaded before its getter runs. Init requests only the state table and routes the
 * loaded data from TreasureCompanionStateConfig into LoadTreasureDogStateDataComplete.
 */
using System.Collections.Generic;   


public class TreasureData
{
    // 宝箱使用的条件数据
    public static Dictionary<int,  TreasureUseConditionData> mTreasureUseConditionDataList = null;

    // 狗动作与距离对应的数据
    public static Dictionary<long, TreasureDogActionData> mTreasureDogActionDataList = null;

    // 狗状态数据
    public static Dictionary<long, TreasureDogStateData> mTreasureDogStateDataList = null;


    public void Init()
    {
        FenvoVan.Config.TreasureCompanionStateConfig.Instance.InitBinaryData();

        FenvoVan.Config.TreasureCompanionStateConfig.Instance.LoadCompany((loaddata) =>
            TreasureData.LoadTreasureDogStateDataComplete(null, loaddata));
    }

    // 宝箱使用条件数据加载成功
    public void LoadTreasureUseConditionDataComplete(UnityEngine.Object obj,object param)
    {
        // param must be a Dictionary<int, TreasureUseConditionData> or null, otherwise the cast
        // throws.
        mTreasureUseConditionDataList = (Dictionary<int, TreasureUseConditionData>)param;
    }

    // 获得宝箱使用条件对应的数据
    public static TreasureUseConditionData GetTreasureUseConditionData(int condition)
    {
        if(mTreasureUseConditionDataList.ContainsKey(condition))
            return mTreasureUseConditionDataList[condition];
        else
            return null;
    }

    // 加载狗动作对应距离数据成功
    public static void LoadTreasureDogActionDataComplete(UnityEngine.Object obj,object param)
    {
        mTreasureDogActionDataList = (Dictionary<long, TreasureDogActionData> )param;
    }

    // 获得距离对应的狗动作
    public static TreasureDogActionData GetDogActionDataByDistance(float distance)
    {
        foreach (TreasureDogActionData item  in mTreasureDogActionDataList.Values)
        {
            // Half-open range [DistanceMin, DistanceMax): with a 0–5 entry, distance 5 is not
            // matched by it. The first match in the dictionary's enumeration order wins, and no
            // match gives null.
            if (distance >= item.DistanceMin && distance < item.DistanceMax)
            {
                return item;
            }
        }

        return null;
    }

    // 加载狗状态数据成功
    public static void LoadTreasureDogStateDataComplete(UnityEngine.Object obj,object param)
    {
        mTreasureDogStateDataList = (Dictionary<long, TreasureDogStateData> )param;
    }

    // 获得狗状态
    public static TreasureDogStateData GetDogStateData(int state)
    {
        // The int state widens to the table's long key.
        if(mTreasureDogStateDataList.ContainsKey(state))
            return mTreasureDogStateDataList[state];
        else
            return null;
    }
}
