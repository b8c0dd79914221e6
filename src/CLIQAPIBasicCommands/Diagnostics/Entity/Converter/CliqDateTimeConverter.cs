/*
 * Shared helpers that decode the device's packed day counts, minute counts and weekdays into .NET
 * dates and display strings.
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public static class CliqDateTimeConverter
    {
        private static readonly DateTime DefaultCliqDate = new DateTime(2000, 1, 1);

        public static DateTime ConvertCliqDateToDate(ushort cliqDate)
        {
            // Both 0 and 1 map to 2000-01-01; higher values add days, e.g. 32 gives 2000-02-01.
            if (cliqDate == 0 || cliqDate == 1)
            {
                return DefaultCliqDate;
            }

            return DefaultCliqDate.AddDays(cliqDate - 1);
        }

        public static WeekTime ConvertToWeekTime(ushort weekTime)
        {
            // Bits 12–14 hold a 1-based weekday (1 is Sunday) and bits 0–10 the minutes, e.g.
            // 0x203C gives Monday at 60 minutes.
            return new WeekTime((DayOfWeek)(((weekTime & 0x7000) >> 12) - 1), (short)(weekTime & 0x7ff));
        }

        public static string FormatMinutes(short minutesFromMidnight)
        {
            var minutes = TimeSpan.FromMinutes(minutesFromMidnight);
            // TotalHours keeps counting past a day, e.g. 1500 minutes gives "25:00".
            return $"{(int)minutes.TotalHours:D2}:{minutes.Minutes:D2}";
        }

        public static DateTime ConvertCliqTimeToTime(ushort cliqTime)
        {
            var defaultTime = DateTime.MinValue;
            return defaultTime.AddMinutes(cliqTime);
        }

        public static DateTime ConvertCliqDateTimeToDateTime(ushort cliqDate, ushort cliqTime)
        {
            // Minutes of 1440 or more roll into the following day.
            return ConvertCliqDateToDate(cliqDate).AddMinutes(cliqTime);
        }

        public static string ConvertCliqDateTimeToDateTimeString(ushort cliqDate, ushort cliqTime)
        {
            return ConvertDateTimeToDateTimeString(ConvertCliqDateTimeToDateTime(cliqDate, cliqTime));
        }

        public static string ConvertDateTimeToDateTimeString(DateTime dateTime)
        {
            return dateTime.ToString(DateTimeFormatSpecifiers.DateTimeSpecifier);
        }

        public static bool TryConvertCliqDayOfWeekToDayOfWeek(int cliqDay, out DayOfWeek dayOfWeek)
        {
            // Device weekdays are 1-based, so 1–7 map to Sunday–Saturday; other values return
            // false with Sunday as a placeholder.
            var cliqDayOfWeek = cliqDay - 1;
            if (Enum.IsDefined(typeof(DayOfWeek), cliqDayOfWeek))
            {
                dayOfWeek = (DayOfWeek)cliqDayOfWeek;
                return true;
            }

            dayOfWeek = DayOfWeek.Sunday;
            return false;
        }
    }
}
