/*
 * Loads the notification table from a binary XML asset into a static dictionary keyed by ID and
 * answers lookups from it. Init only starts an asynchronous load, so until
 * LoadNotificationDataComplete runs, lookups see whatever rows the dictionary already held.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;
using TinyBinaryXml;

[Hotfix]
[LuaCallCSharp]
class NotificationData : IConfigData
{
    /// <summary>
    /// Static, so every instance and caller shares one table, and a reload replaces its contents in
    /// place.
    /// </summary>
    public static Dictionary<int, NotificationInfoData> mNotificationDatas = new Dictionary<int, NotificationInfoData>();

    public override void Init()
    {
        IResManager.Instance.LoadAsset(
            GameTools.StringBuilder(ResourcesDefine.mConfigPath, "notification_data"),
            LoadNotificationDataComplete, null, ".bytes");
    }

    private void LoadNotificationDataComplete(Object o, object obj)
    {
        TextAsset text = o as TextAsset;
        // A missing or non-text asset returns before the clear, so the previous rows stay as they
        // were.
        if (text == null)
            return;
        mNotificationDatas.Clear();

        TbXmlDoc doc = TbXml.Load(text.bytes);
        TbXmlNode node = doc.docNode;
        List<TbXmlNode> nodes = node.GetNodes("notification_datas/notification_data");
        foreach (TbXmlNode item in nodes)
        {
            NotificationInfoData notificationInfo = new NotificationInfoData();

            notificationInfo.mNotificationId = item.GetIntValue("ID");
            notificationInfo.mTitle = item.GetStringValue("Title");
            notificationInfo.mSubTitle = item.GetStringValue("SubTitle");
            notificationInfo.mContent = item.GetStringValue("Content");
            notificationInfo.mWeek = item.GetIntValue("Week");
            notificationInfo.mTime = item.GetStringValue("Time");

            // The first row with a given ID wins. A later duplicate is logged and skipped, so two
            // rows with ID 3 keep the first row's title.
            if (mNotificationDatas.ContainsKey(notificationInfo.mNotificationId))
            {
                LogManager.Instance.LogError("notification_data.xml has same key:", notificationInfo.mNotificationId);
                continue;
            }
            mNotificationDatas.Add(notificationInfo.mNotificationId, notificationInfo);
        }
    }

    public static NotificationInfoData GetNotificationInfoData(int id)
    {
        if (!mNotificationDatas.ContainsKey(id))
        {
            return null;
        }
        return mNotificationDatas[id];
    }

    /// <summary>
    /// Returns the live dictionary itself, not a copy, so a caller that edits it changes what
    /// GetNotificationInfoData finds.
    /// </summary>
    public static Dictionary<int, NotificationInfoData> GetNotificationInfo()
    {
        return mNotificationDatas;
    }
}
