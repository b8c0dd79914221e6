/*
 * Group base under CLIQAPIFirmwareException for the GeneralProgramming exceptions; unlike its leaf
 * types, its constructor needs an explicit inner exception argument.
 */
using CLIQAPI.Exceptions.Firmware.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base
{
    public class CLIQAPIFirmwareGeneralProgrammingException : CLIQAPIFirmwareException
    {
        public CLIQAPIFirmwareGeneralProgrammingException(Exception innerException) : base(innerException)
        {

        }
    }
}
