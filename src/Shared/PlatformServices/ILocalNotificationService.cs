/*
 * Schedules and cancels local notifications, each identified by an integer id, and checks
 * notification permission.
 */
using System;

namespace PelraTo.Shared.PlatformServices
{
    public interface ILocalNotificationService
    {
        void LocalNotification(string title, string body, int id, DateTime notifyTime);

        void Cancel(int id);

        bool CheckPermission();
    }
}
