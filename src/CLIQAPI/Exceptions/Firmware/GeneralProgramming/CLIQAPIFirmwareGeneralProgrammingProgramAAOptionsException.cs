/*
 * GeneralProgramming subtype for the AA options case; it has no fields and forwards an optional
 * inner exception, null by default, to its base.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramAAOptionsException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramAAOptionsException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
