/*
 * Write-FCode subtype of CLIQAPIFirmwareGeneralProgrammingException; it keeps no code value, and
 * its constructor forwards an optional inner exception to the base.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingWriteFCodeException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingWriteFCodeException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
