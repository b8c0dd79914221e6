/*
 * SK subtype of the GeneralProgramming base that carries nothing besides the optional inner
 * exception, which is null unless a caller supplies one.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramSKException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramSKException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
