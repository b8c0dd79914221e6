/*
 * End-of-file subtype in the FirmwareAndDownloader group with no fields; catch clauses for the
 * group base or CLIQAPIFirmwareException receive it too.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderUnexpectedEndOfFileException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderUnexpectedEndOfFileException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
