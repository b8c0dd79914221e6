/*
 * Converts an entity that must be a DateTime through CliqDateTimeConverter; any other type makes
 * GetValue throw ArgumentException.
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class DateTimeEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            return CliqDateTimeConverter.ConvertDateTimeToDateTimeString(EntityValueConverter.GetValue<T, DateTime>(entity));
        }
    }
}
