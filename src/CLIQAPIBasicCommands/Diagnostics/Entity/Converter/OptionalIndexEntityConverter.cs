/*
 * Renders an optional byte index as its decimal digits, or as a dash when no index is present.
 */
using System;
using Optional;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class OptionalIndexEntityConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            Option<byte> index = EntityValueConverter.GetValue<T, Option<byte>>(entity);                
            return index.Match<string>(i => i.ToString(), () => "-");
        }
    }
}
