/*
 * Diagnostics group base that derives straight from CLIQAPIException, so a catch for
 * CLIQAPIFirmwareException does not receive it; an inner exception argument is required.
 */
using CLIQAPI.Exceptions.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Diagnostics.Base
{
    public class CLIQAPIFirmwareDiagnosticsException : CLIQAPIException
    {
        public CLIQAPIFirmwareDiagnosticsException(Exception innerException) : base(innerException)
        {

        }
    }
}
