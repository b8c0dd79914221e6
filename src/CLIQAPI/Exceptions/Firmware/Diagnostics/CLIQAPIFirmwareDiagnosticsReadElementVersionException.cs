/*
 * Same shape as the other diagnostics exceptions: no fields, and the optional inner exception goes
 * to CLIQAPIFirmwareDiagnosticsException as given.
 */
using CLIQAPI.Exceptions.Firmware.Diagnostics.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Diagnostics
{
    public class CLIQAPIFirmwareDiagnosticsReadElementVersionException : CLIQAPIFirmwareDiagnosticsException
    {
        public CLIQAPIFirmwareDiagnosticsReadElementVersionException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
