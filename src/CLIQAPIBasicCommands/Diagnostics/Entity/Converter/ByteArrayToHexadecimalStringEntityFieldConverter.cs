/*
 * Renders a byte array as hexadecimal digits with an H suffix.
 */
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ByteArrayToHexadecimalStringEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            string representation = new SoapHexBinary(EntityValueConverter.GetValue<T, byte[]>(entity)).ToString();
            // An empty result gets no suffix, while {0x0A, 0xFF} becomes "0AFFH".
            return string.IsNullOrEmpty(representation) ? representation : representation + "H";
        }
    }
}
