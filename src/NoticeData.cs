/*
 * Builds a static table of notification texts keyed by integer ID. Init fills it,
 * GetNotificationInfoData looks up one entry, and GetNotificationInfo returns the whole table.
 */
using UnityEngine;
using System.Collections.Generic;

public class NotificationData
{
    public static Dictionary<int, NotificationInfoData> mNotificationDatas = null;

    public void Init()
    {
        mNotificationDatas = new Dictionary<int, NotificationInfoData>();

        NotificationInfoData tmpData = null;

        tmpData = new NotificationInfoData(1, "仙飔星君已经降临");
        mNotificationDatas.Add(tmpData.id, tmpData);
    }

    public static NotificationInfoData GetNotificationInfoData(int id)
    {
        // Before Init runs the table is null, so lookups return null instead of throwing.
        if (mNotificationDatas == null)
            return null;

        NotificationInfoData data = null;
        if (mNotificationDatas.TryGetValue(id, out data))
        {
            return data;
        }
        return null;
    }

    public static Dictionary<int, NotificationInfoData> GetNotificationInfo()
    {
        // Returns the live dictionary itself, or null before Init, so changes made by callers show
        // up in later lookups.
        return mNotificationDatas;
    }
}

public class NotificationInfoData
{
    public int id;
    public string content;
    public NotificationInfoData(int id, string content)
    {
        this.id = id;
        this.content = content;
    }
}
