/*
 * Shows a 16-bit version as major.minor, taking the high byte as major and the low byte as minor
 * on little-endian hosts, e.g. 0x0203 gives "2.3".
 */
using System;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class VersionConverter : IEntityFieldConverter, ICliqElementVersionConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, short>(entity);
            return ToVersion(value).ToString();
        }

        public Version ToVersion(short value)
        {
            var bytes = BitConverter.GetBytes(value);
            return new Version(bytes[1], bytes[0]);
        }
    }
}
