/*
 * Shows a board manufacturer ID offset by 400, with a fixed label as the comment.
 */
using Optional;
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class PcbVersionEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var boardManufacturerId = EntityValueConverter.GetValue<T, short>(entity);
            return ConvertBoardManufacturerId(boardManufacturerId);
        }

        private static ValueEntityWithOptionalComment ConvertBoardManufacturerId(short boardManufacturerId)
        {
            // The short is promoted to int before adding, so 32767 gives 33167 without overflow;
            // e.g. 12 gives "412".
            return new ValueEntityWithOptionalComment((boardManufacturerId + 400).ToString(),
                "Board manufacturer PCB ID number".SomeNotNull());
        }
    }
}
