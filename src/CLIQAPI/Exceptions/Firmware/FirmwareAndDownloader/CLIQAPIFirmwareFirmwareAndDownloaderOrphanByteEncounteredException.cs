/*
 * Orphan-byte subtype of CLIQAPIFirmwareFirmwareAndDownloaderException that stores no byte or
 * offset; its constructor forwards an optional inner exception, null when omitted.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderOrphanByteEncounteredException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderOrphanByteEncounteredException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
