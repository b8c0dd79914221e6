/*
 * Attribute that also acts as a field converter: it shows the field value, a space, then the
 * stored units, e.g. 5 with "V" gives "5 V".
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class AppendStringConverterAttribute : System.Attribute, IEntityFieldConverter
    {
        private readonly string _units;

        public AppendStringConverterAttribute(string units)
        {
            _units = units;
        }

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, T>(entity);
            return $"{value} {_units}";
        }
    }
}
