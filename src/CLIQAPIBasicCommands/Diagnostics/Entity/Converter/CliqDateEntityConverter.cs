/*
 * Turns a 16-bit day count into yyyy-MM-dd text, e.g. 3 gives "2000-01-03".
 */
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class CliqDateEntityConverter : IEntityFieldConverter, ICliqDateEntityConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, ushort>(entity);
            return ConvertCliqBinaryDate(value);
        }

        public string ConvertCliqBinaryDate(ushort binaryDate)
        {
            // Quoted dashes keep the separator fixed whatever the current culture's date separator
            // is.
            return CliqDateTimeConverter.ConvertCliqDateToDate(binaryDate).ToString(
                "yyyy'-'MM'-'dd");
        }
    }
}
