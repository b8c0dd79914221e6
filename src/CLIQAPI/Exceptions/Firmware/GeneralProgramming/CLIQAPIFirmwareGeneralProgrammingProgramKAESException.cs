/*
 * KAES subtype of CLIQAPIFirmwareGeneralProgrammingException with no members; catching the group
 * base or CLIQAPIFirmwareException also catches it.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramKAESException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramKAESException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
