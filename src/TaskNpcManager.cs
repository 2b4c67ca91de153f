/*
 * Keeps, per NPC config id, the quest marker icon of that NPC's highest-weight task, and lets
 * units pull the icon. AddNpc writes the shared static map and raises NeedToUpdate. OnUpdate,
 * driven by outside code, checks every tenth frame and, once the scene is ready, asks
 * UnitObjectManager to refresh task status and then clears the flag.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaskNpcInfo
{
    public long npcId;
    public int weight;
    public string flag;
}

[XLua.Hotfix]
[XLua.LuaCallCSharp]
public class TaskNpcManager : MonoBehaviour
{
    private static TaskNpcManager mInstance;

    static Dictionary<long, TaskNpcInfo> mTaskNpcDic = new Dictionary<long, TaskNpcInfo>();

    public static TaskNpcManager Instance
    {
        get { return mInstance; }
    }

    bool mNeedToUpdate;
    public bool NeedToUpdate
    {
        get { return mNeedToUpdate; }
        set { mNeedToUpdate = value; }
    }
    void Awake()
    {
        mInstance = this;
    }

    public void OnUpdate()
    {  
        // Checks run on frames 0, 10, 20 and so on; if the scene is not ready, the flag stays set
        // and the check repeats ten frames later.
        if (Time.frameCount % 10 != 0)
        {
            return;
        }
        if (GameSceneManager.Instance.SceneReady() && NeedToUpdate)
        {
            UnitObjectManager.Instance.UpdateTaskStatus();
            NeedToUpdate = false;
        }
    }

    public void AddNpc(long configId, int taskType, int taskState)
    {
        if (configId <= 0)
        {
            return;
        }
        QuestShowFlagInfo info = QuestData.GetQuestShowFlagInfo(taskType, taskState);
        if (info == null)
        {
            return;
        }
        if (mTaskNpcDic.ContainsKey(configId))
        {
            TaskNpcInfo npcInfo = mTaskNpcDic[configId];
            // Only a strictly higher weight replaces the icon: a stored weight of 3 with a new 5
            // switches, while a new 3 keeps the first icon.
            if (npcInfo.weight < info.Weight)
            {
                mTaskNpcDic[configId].flag = info.FlagIcon;
                mTaskNpcDic[configId].weight = info.Weight;
            }
        }
        else
        {
            TaskNpcInfo npcInfo = new TaskNpcInfo();
            npcInfo.npcId = configId;
            npcInfo.flag = info.FlagIcon;
            npcInfo.weight = info.Weight;
            mTaskNpcDic.Add(configId, npcInfo);
        }
        // Set even when the stored icon did not change; it needs Awake to have assigned Instance.
        Instance.NeedToUpdate = true;
    }

    public void RemoveNpc(long configId)
    {
        if (!mTaskNpcDic.ContainsKey(configId))
        {
            return;
        }
        // Removal does not raise NeedToUpdate.
        mTaskNpcDic.Remove(configId);
    }

    public static string GetTaskFlag(long configId)
    {
        if (mTaskNpcDic.ContainsKey(configId))
        {
            TaskNpcInfo npcInfo = mTaskNpcDic[configId];
            return npcInfo.flag;
        }
        // Unknown ids yield an empty string.
        return string.Empty;
    }

    public void UpdateTaskNpc(IUnitObject uObj)
    {
        string flag = GetTaskFlag(uObj.ConfigId);
        uObj.UpdateTaskInfo(flag);
    }

    public void Clear()
    {
        mTaskNpcDic.Clear();
    }

}
