/*
 * Invalid-device-code subtype of the FirmwareAndDownloader base; the offending code is not kept,
 * and only an optional inner exception, null by default, goes to the base.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderInvalidDeviceCodeException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
