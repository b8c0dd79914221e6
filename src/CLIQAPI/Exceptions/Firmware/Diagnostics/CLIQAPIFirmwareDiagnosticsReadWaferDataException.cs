/*
 * Diagnostics subtype that keeps no read data; its single constructor passes an optional inner
 * exception, null by default, to the group base.
 */
using CLIQAPI.Exceptions.Firmware.Diagnostics.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Diagnostics
{
    public class CLIQAPIFirmwareDiagnosticsReadWaferDataException : CLIQAPIFirmwareDiagnosticsException
    {
        public CLIQAPIFirmwareDiagnosticsReadWaferDataException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
