/*
 * Checksum-error subtype of CLIQAPIFirmwareFirmwareAndDownloaderException; no checksum values are
 * recorded, and the inner exception is optional, defaulting to null.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderChecksumErrorException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderChecksumErrorException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
