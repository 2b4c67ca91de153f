/*
 * Schedules local notifications through JPush. Awake stores the instance and initializes the
 * binding. RegisterAllNotification then clears the pending local notifications and re-adds each
 * configured entry that applies today and is still in the future. Each entry is added with a delay
 * measured in seconds from now.
 */
using UnityEngine;
using System.Collections.Generic;
using JPush;

public class NotificationManager : MonoBehaviour
{
    public NotificationManager()
    {

    }


    private static NotificationManager _Instance = null;
    public static NotificationManager Instance
    {
        get { return _Instance; }
    }
    // Awake is called when the script instance is being loaded.
    private void Awake()
    {
        _Instance = this;
        JPushBinding.Init("Launch");
    }

    public void RegisterAllNotification()
    {
        // Clearing first means that calling this again re-adds the entries instead of stacking
        // duplicates on top of them.
        JPushBinding.ClearLocalNotifications();

        Dictionary<int, NotificationInfoData> notiList = NotificationData.GetNotificationInfo();
        if(notiList == null || notiList.Count < 1)
        {
            return;
        }
        foreach(KeyValuePair<int, NotificationInfoData> pair in notiList)
        {
            NotificationInfoData infoData = pair.Value;
            if (infoData == null)
            {
                continue;
            }
            System.DateTime nowTime = System.DateTime.Now;
            // mWeek is compared with DayOfWeek as an int, where Sunday is 0 and Saturday is 6,
            // while -1 lets the entry through on every day.
            if (infoData.mWeek != -1 && (int)nowTime.DayOfWeek != infoData.mWeek)
            {
                continue;
            }
            // DateTime.Parse throws on a null or unparseable mTime, which ends the loop for every
            // remaining entry.
            System.DateTime notiTime = System.DateTime.Parse(infoData.mTime);
            System.TimeSpan span = notiTime - nowTime;
            if(span.TotalSeconds < 0.0f)
            {
                continue;
            }
            // The delay is truncated to whole seconds, so a time 90.7 seconds ahead is scheduled
            // at 90, and mNotificationId is reused as the notification id.
            JPushBinding.AddLocalNotification(0, infoData.mContent, infoData.mTitle, infoData.mNotificationId, (int)span.TotalSeconds, string.Empty);
        }
    }

    public void RegisterNotification(int id)
    {
        if(id < 1)
        {
            return;
        }
        NotificationInfoData infoData = NotificationData.GetNotificationInfoData(id);
        if (infoData == null)
        {
            return;
        }        
    }
    public void CancelNotification(int id)
    {
        if (id < 1)
        {
            return;
        }
        NotificationInfoData infoData = NotificationData.GetNotificationInfoData(id);
        if (infoData == null)
        {
            return;
        }

    }
    public void CancelAllNotifications()
    {


    }
}
