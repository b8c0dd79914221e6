/*
 * PIN subtype of CLIQAPIFirmwareGeneralProgrammingException; no PIN value is stored on it, and the
 * optional inner exception is passed to the base.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramPINException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramPINException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
