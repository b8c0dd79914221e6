/*
 * GeneralProgramming subtype holding no data; no AA mode value is stored, and the optional inner
 * exception, null by default, goes to the base.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramAAModeException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramAAModeException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
