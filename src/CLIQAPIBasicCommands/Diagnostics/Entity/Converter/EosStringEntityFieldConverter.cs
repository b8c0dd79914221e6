/*
 * Converts a string entity into its value with trailing null characters trimmed, with a comment
 * holding the raw text where each null shows as '0'.
 */
using System;
using CLIQAPIBasicCommands.Diagnostics.Entity.Converter;
using Optional;
using static Optional.OptionExtensions;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class EosStringEntityFieldConverter : IEntityFieldConverter
    {
        private readonly NullTerminatedStringFormatter _nullTerminatedStringFormatter = new NullTerminatedStringFormatter();

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, string>(entity);
            var (formattedString, endOfStringShow) = _nullTerminatedStringFormatter.ConvertToStringWithEosSigns(value);
            // Example: "AB\0\0" yields the value "AB" and the comment "AB00".
            var endOfStringMarker = endOfStringShow.SomeNotNull();

            return new ValueEntityWithOptionalComment(formattedString, endOfStringMarker);
        }
    }
}
