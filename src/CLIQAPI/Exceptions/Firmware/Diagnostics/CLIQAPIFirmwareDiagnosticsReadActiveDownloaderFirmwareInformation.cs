/*
 * Subtype of CLIQAPIFirmwareDiagnosticsException and through it of CLIQAPIException, not of
 * CLIQAPIFirmwareException; it forwards an optional inner exception, null by default.
 */
using CLIQAPI.Exceptions.Firmware.Diagnostics.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Diagnostics
{
    public class CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation : CLIQAPIFirmwareDiagnosticsException
    {
        public CLIQAPIFirmwareDiagnosticsReadActiveDownloaderFirmwareInformation(Exception innerException = null) : base(innerException)
        {

        }
    }
}
