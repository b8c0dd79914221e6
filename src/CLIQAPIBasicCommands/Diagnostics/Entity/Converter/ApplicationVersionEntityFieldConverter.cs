/*
 * Shows an integer version by reading its hex digits as a decimal number with two decimals, e.g.
 * 0x123 gives "v1.23".
 */
using System;
using System.Runtime.CompilerServices;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class ApplicationVersionEntityFieldConverter : IEntityFieldConverter
    {
        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var version = EntityValueConverter.GetValue<T, int>(entity);
            return FormatVersion(version);
        }

        private static string FormatVersion(int version)
        {
            var hex = version.ToString("X");
            // Hex digits A–F make the parse fail, so such values are shown as raw hex, e.g. 0x1A0
            // gives "1A0".
            if (!int.TryParse(hex, out var i))
            {
                return hex;
            }

            var number = i / 100m;
            return FormattableString.Invariant($"v{number:F}");
        }
    }
}
