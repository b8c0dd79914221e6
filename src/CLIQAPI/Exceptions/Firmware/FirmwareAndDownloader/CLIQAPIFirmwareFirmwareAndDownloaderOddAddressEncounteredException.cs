/*
 * Odd-address subtype of CLIQAPIFirmwareFirmwareAndDownloaderException; the address itself is not
 * kept, and the optional inner exception reaches the base as given.
 */
using CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FirmwareAndDownloader
{
    public class CLIQAPIFirmwareFirmwareAndDownloaderOddAddressEncounteredException : CLIQAPIFirmwareFirmwareAndDownloaderException
    {
        public CLIQAPIFirmwareFirmwareAndDownloaderOddAddressEncounteredException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
