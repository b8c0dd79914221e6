/*
 * Hex-digit subtype of CLIQAPIFirmwareFirmwareAndDownloaderException with no fields; the bad digit
 * and its position are not stored, only an optional inner exception.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderInvalidHexDigitException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderInvalidHexDigitException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
