/*
 * Shows a device code as hex with a comment naming the firmware type from its low byte and the
 * ASIC version from its high byte.
 */
using Optional;
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace CLIQAPIBasicCommands.Diagnostics.Entity.Converter
{
    public class DeviceCodeEntityFieldConverter : IEntityFieldConverter
    {
        /// <summary>
        /// Low-byte codes 5–10 each have a fixed description; any other code prints as a bare
        /// number.
        /// </summary>
        private const ushort UnsecureDownloaderFirmwareCode = 5;
        private const ushort UnsecureApplicationFirmwareCode = 6;
        private const ushort SecureDownloaderFirmwareKdesCode = 7;
        private const ushort SecureApplicationFirmwareNoKrmCode = 8;
        private const ushort SecureDownloaderFirmwareKrmCode = 9;
        private const ushort SecureApplicationFirmwareKrmCode = 10;

        public ValueEntityWithOptionalComment Convert<T>(T entity)
        {
            var value = EntityValueConverter.GetValue<T, int>(entity);
            // The int is cut to 16 bits; on little-endian hosts bytes[0] is the low byte and
            // bytes[1] the high byte, e.g. 0x0106 gives code 6 and ASIC byte 1, so the comment
            // reads "Code: 6 - Unsecure download commands in application(current CLIQ fws), ASIC
            // version: 2".
            var bytes = BitConverter.GetBytes((short) value);
            var deviceType = FormatDeviceType(bytes[0]);
            var asicType = "ASIC version: " + FormatAsicVersion(bytes[1]);
            var comment = deviceType + ", " + asicType;
            // The shown hex value uses the full int, not the 16-bit cut used for the comment.
            return new ValueEntityWithOptionalComment(
                $"0x{value:X}",
                comment.SomeNotNull());
        }

        private static string FormatDeviceType(int code)
        {
            // Match uses the description when one exists, e.g. "Code: 6 - ...", and otherwise just
            // the number, e.g. "Code: 3".
            return "Code: " + GetDeviceDescription(code)
                       .Match(
                           des => $"{code} - {des}",
                           code.ToString);
        }

        private static Option<string> GetDeviceDescription(int code)
        {
            switch (code)
            {
                case UnsecureDownloaderFirmwareCode:
                    return "Unsecure downloader(old v01.00 downloader, pmdld.hex)".SomeNotNull();
                case UnsecureApplicationFirmwareCode:
                    return "Unsecure download commands in application(current CLIQ fws)".SomeNotNull();
                case SecureDownloaderFirmwareKdesCode:
                    return "Secure downloader.Default DES key is Kdes.".SomeNotNull();
                case SecureApplicationFirmwareNoKrmCode:
                    return "Secure download commands in application, no Krm available".SomeNotNull();
                case SecureDownloaderFirmwareKrmCode:
                    return "Secure downloader.Default DES key is Krm.".SomeNotNull();
                case SecureApplicationFirmwareKrmCode:
                    return "Secure download commands in application, Krm loaded".SomeNotNull();
                default:
                    return Option.None<string>();
            }
        }

        private static string FormatAsicVersion(int asicVersion)
        {
            // High byte 1 means ASIC version 2; every other byte, including 0, is reported as
            // version 1.
            switch (asicVersion)
            {
                case 1:
                    return "2";
                default:
                    return "1";
            }
        }
    }
}
