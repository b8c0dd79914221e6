/*
 * Diagnostics subtype for the hardware configuration read case; no configuration data is stored,
 * just the optional inner exception for the base.
 */
using CLIQAPI.Exceptions.Firmware.Diagnostics.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Diagnostics
{
    public class CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException : CLIQAPIFirmwareDiagnosticsException
    {
        public CLIQAPIFirmwareDiagnosticsReadHardwareConfigurationDataException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
