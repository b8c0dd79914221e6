/*
 * Reads the wafer lot field as bytes, turns them into text with SpanConverter, and returns what
 * NullTerminatedStringFormatter.FormatRawEndOfStringRemove makes of that text.
 */
using CLIQAPIBasicCommands.Diagnostics.Converter;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class WaferLotAsciiConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, byte[]>(entity);
            var convertedValue = SpanConverter.ConvertToString(value);
            return NullTerminatedStringFormatter.FormatRawEndOfStringRemove(convertedValue);
        }
    }
}
