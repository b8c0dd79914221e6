using System;

namespace OnlineSOUtils
{
    /// <summary>
    /// Time conversions of the optional times that service objects carry in UTC.
    /// </summary>
    public static class DateTimeExtension
    {
        /// <summary>
        /// A missing time stays missing; a present one becomes local time.
        /// </summary>
        public static DateTime? ToLocalTime(this DateTime? dateTime)
        {
            return dateTime?.ToLocalTime();
        }
    }
}
