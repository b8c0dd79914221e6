using System;

namespace CLIQAPIUtils.DateAndTime
{
    /// <summary>
    /// CLIQ dates count days from 2000-01-01, which is day 1 (day 0 reads the same); CLIQ times
    /// count minutes from midnight; CLIQ days of the week run from 1 for Sunday to 7 for Saturday.
    /// </summary>
    public static class CLIQAPIDateTimeUtils
    {
        private static readonly DateTime FirstCLIQDate = new DateTime(2000, 1, 1);

        public static DateTime CLIQDateToDate(ushort cliqDate)
        {
            return cliqDate <= 1 ? FirstCLIQDate : FirstCLIQDate.AddDays(cliqDate - 1);
        }

        public static ushort DateToCLIQDate(DateTime date)
        {
            return (ushort)((date.Date - FirstCLIQDate).Days + 1);
        }

        public static DateTime CLIQTimeToTime(ushort cliqTime)
        {
            return DateTime.MinValue.AddMinutes(cliqTime);
        }

        public static ushort TimeToCLIQTime(DateTime time)
        {
            return (ushort)(time.Hour * 60 + time.Minute);
        }

        public static byte CLIQDayOfWeek(DateTime date)
        {
            return (byte)((int)date.DayOfWeek + 1);
        }

        public static DayOfWeek CLIQDayOfWeekToDayOfWeek(byte cliqDayOfWeek)
        {
            return (DayOfWeek)(cliqDayOfWeek - 1);
        }
    }
}
