/*
 * Install-failure subtype in the FirmwareAndDownloader group; it holds no data, so any cause can
 * travel only as the optional inner exception passed to the base.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderUnableToInstallNewFirmwareException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderUnableToInstallNewFirmwareException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
