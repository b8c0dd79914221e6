/*
 * Shows external memory size from a count of 64 kByte blocks, e.g. 4 gives "256 kByte" and 0 a
 * no-memory text.
 */
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ExternalMemorySizeConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var block = EntityValueConverter.GetValue<T, byte>(entity);
            return block == 0 ? "No external memory" : $"{64 * block} kByte";
        }
    }
}
