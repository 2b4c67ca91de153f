/*
 * Plain record describing one local notification: its id, display texts, weekday filter and a time
 * string that DateTime can parse.
 */
using UnityEngine;

public class NotificationInfoData
{
    public int mNotificationId;
    public string mTitle;
    public string mSubTitle;
    public string mContent;
    public int mWeek; // 每周几循环，-1 每天
    public string mTime; // "2017-11-25T00:19:00+08:00"
    public NotificationInfoData()
    {

    }
}
