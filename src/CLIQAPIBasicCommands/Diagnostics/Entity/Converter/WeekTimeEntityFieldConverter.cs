/*
 * Shows a weekday and time such as "Monday 01:00"; the G format prints the day's enum name.
 */
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class WeekTimeEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var weekTime = EntityValueConverter.GetValue<T, WeekTime>(entity);
            return $"{weekTime.Day:G} {CliqDateTimeConverter.FormatMinutes(weekTime.MinutesFromMidnight)}";
        }
    }
}
