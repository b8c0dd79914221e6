/*
 * Diagnostics subtype carrying no identity data; a handler gets only the type and an optional
 * inner exception, which defaults to null.
 */
using CLIQAPI.Exceptions.Firmware.Diagnostics.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Diagnostics
{
    public class CLIQAPIFirmwareDiagnosticsReadElementIdentityException : CLIQAPIFirmwareDiagnosticsException
    {
        public CLIQAPIFirmwareDiagnosticsReadElementIdentityException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
