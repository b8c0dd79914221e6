/*
 * Group base under CLIQAPIFirmwareException for the FirmwareAndDownloader exceptions; the inner
 * exception parameter has no default, so callers must supply one.
 */
using CLIQAPI.Exceptions.Firmware.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderException : CLIQAPIFirmwareException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderException(Exception innerException) : base(innerException)
        {

        }
    }
}
