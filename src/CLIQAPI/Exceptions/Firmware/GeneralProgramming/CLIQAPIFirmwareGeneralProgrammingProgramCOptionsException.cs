/*
 * C-options subtype of CLIQAPIFirmwareGeneralProgrammingException; the type alone distinguishes
 * it, with an optional inner exception as the only payload.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramCOptionsException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramCOptionsException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
