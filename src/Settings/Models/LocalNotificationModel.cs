/*
 * Carries the data for one local notification: a title, a body, an id, an icon id and the time to
 * notify. Its properties are plain getters and setters with no checks or change notification.
 */
using System;

namespace PelraTo.Settings.Models
{
    public class LocalNotificationModel
    {
        private string title;
        private string body;
        private int id;
        private int iconId;
        private DateTime notifyTime;

        public string Title
        {
            get => title;
            set => title = value;
        }
        public string Body
        {
            get => body;
            set => body = value;
        }
        public int Id
        {
            get => id;
            set => id = value;
        }
        public int IconId
        {
            get => iconId;
            set => iconId = value;
        }
        public DateTime NotifyTime
        {
            get => notifyTime;
            set => notifyTime = value;
        }
    }
}
