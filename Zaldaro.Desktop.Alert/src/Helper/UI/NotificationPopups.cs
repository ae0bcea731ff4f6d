using System.Collections.Generic;
using Zaldaro.Desktop.Alert.Enums;
using Zaldaro.Desktop.Alert.Screens;

namespace Zaldaro.Desktop.Alert.Helper.UI
{
    /// <summary>
    /// Shows NotificationScreen popups, one of each type at a time, and none while HideAlertPopup
    /// is set.
    /// </summary>
    public static class NotificationPopups
    {
        static readonly Dictionary<NotificationType, NotificationScreen> _shown = new Dictionary<NotificationType, NotificationScreen>();

        public static void Show(NotificationType notificationType)
        {
            if (AppSettings.Current.HideAlertPopup || _shown.ContainsKey(notificationType))
            {
                return;
            }
            var notificationScreen = new NotificationScreen(notificationType);
            notificationScreen.FormClosed += (sender, e) => _shown.Remove(notificationType);
            _shown[notificationType] = notificationScreen;
            notificationScreen.Show();
        }

        /// <summary>
        /// Closes the popup of that type, once what it told of is over.
        /// </summary>
        public static void Close(NotificationType notificationType)
        {
            if (_shown.TryGetValue(notificationType, out NotificationScreen notificationScreen))
            {
                notificationScreen.Close();
            }
        }
    }
}
