// Stand-in for EasyMobile's local notifications: a pending list that the player prints.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile
{
    public class NotificationContent
    {
        public string title;
        public string body;
    }

    public static class Notifications
    {
        /// <summary>The reminders scheduled and not cancelled, with their delay.</summary>
        public static readonly List<KeyValuePair<TimeSpan, NotificationContent>> Pending = new List<KeyValuePair<TimeSpan, NotificationContent>>();
        static bool initialized;

        public static void Init() { initialized = true; }

        public static bool IsInitialized() { return initialized; }

        public static string ScheduleLocalNotification(TimeSpan delay, NotificationContent content)
        {
            Pending.Add(new KeyValuePair<TimeSpan, NotificationContent>(delay, content));
            Engine.Report("notification scheduled in " + delay + ": " + content.title + " - " + content.body);
            return Pending.Count.ToString();
        }

        public static void CancelAllPendingLocalNotifications()
        {
            if (Pending.Count > 0) Engine.Report("notifications cancelled: " + Pending.Count);
            Pending.Clear();
        }

        /// <summary>
        /// This does nothing in the stub, since no notification is ever delivered here.
        /// </summary>
        public static void ClearAllDeliveredNotifications() { }
    }
}
