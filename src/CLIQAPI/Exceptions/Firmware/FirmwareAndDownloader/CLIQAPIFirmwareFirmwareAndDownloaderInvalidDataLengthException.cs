/*
 * Data-length subtype in the FirmwareAndDownloader group; it stores no length, and handlers for
 * the group base or CLIQAPIFirmwareException also catch it.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderInvalidDataLengthException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderInvalidDataLengthException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
