/*
 * Shows an expiration start date and time, or a fixed text when none is set.
 */
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ReadExpirationStartTimeEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var startTime = EntityValueConverter.GetValue<T, UShortDateTime>(entity);
            // Only the pair 0/0 means no start; date 0 with a nonzero time still formats as
            // 2000-01-01 plus those minutes.
            if (startTime.Date == 0 && startTime.Time == 0)
            {
                return "Element works all times before Stop Time.";
            }

            return CliqDateTimeConverter.ConvertCliqDateTimeToDateTimeString(startTime.Date, startTime.Time);
        }
    }
}
