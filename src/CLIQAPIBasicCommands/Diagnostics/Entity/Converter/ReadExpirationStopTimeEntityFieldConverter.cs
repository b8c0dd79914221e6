/*
 * Shows an expiration stop date and time, or a fixed text when none is set.
 */
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ReadExpirationStopTimeEntityFieldConverter : IEntityFieldConverter
    {
        private const ushort NoStopDate = 65535;
        private const ushort NoStopTime = 1440;

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var stopTime = EntityValueConverter.GetValue<T, UShortDateTime>(entity);
            // Both fields must hold their sentinel; otherwise the value is formatted, and time
            // 1440 rolls to midnight of the next day.
            if (stopTime.Date == NoStopDate && stopTime.Time == NoStopTime)
            {
                return "Element works all times after Start Time.";
            }

            return CliqDateTimeConverter.ConvertCliqDateTimeToDateTimeString(stopTime.Date, stopTime.Time);
        }
    }
}
