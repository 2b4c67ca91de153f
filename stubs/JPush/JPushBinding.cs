// Stands in for the JPush push-notification SDK's Unity binding (JPush.JPushBinding). No push
// service is reached: local notifications are kept in a list until cleared.
using System.Collections.Generic;

namespace JPush
{
    public static class JPushBinding
    {
        public class LocalNotification
        {
            public int builderId;
            public string content;
            public string title;
            public int notificationId;
            public int broadcastTime;
            public string extrasStr;
        }

        static readonly List<LocalNotification> sNotifications = new List<LocalNotification>();

        /// <summary>The name of the object that would take the SDK's callbacks.</summary>
        public static string GameObjectName { get; private set; }

        public static List<LocalNotification> LocalNotifications
        {
            get { return sNotifications; }
        }

        public static void Init(string gameObject)
        {
            GameObjectName = gameObject;
        }

        public static void AddLocalNotification(int builderId, string content, string title, int notificationId, int broadcastTime, string extrasStr)
        {
            sNotifications.RemoveAll(n => n.notificationId == notificationId);
            sNotifications.Add(new LocalNotification { builderId = builderId, content = content, title = title, notificationId = notificationId, broadcastTime = broadcastTime, extrasStr = extrasStr });
        }

        public static void ClearLocalNotifications()
        {
            sNotifications.Clear();
        }
    }
}
