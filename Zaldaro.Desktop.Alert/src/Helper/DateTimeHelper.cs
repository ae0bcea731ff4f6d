/*
 * Formats dates and times as day/month/year and on a 24-hour clock with the invariant culture, so
 * the text stays the same on any regional settings.
 */
using System;
using System.Globalization;

namespace Zaldaro.Desktop.Alert.Helper
{
    public static class DateTimeHelper
    {
        public static string GetDateTime(DateTime dateTime) => dateTime.ToString("dd/MM/yyyy HH:mm", CultureInfo.InvariantCulture);

        public static string GetDate(DateTime dateTime) => dateTime.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture);

        public static string GetTime(DateTime dateTime) => dateTime.ToString("HH:mm", CultureInfo.InvariantCulture);
    }
}
