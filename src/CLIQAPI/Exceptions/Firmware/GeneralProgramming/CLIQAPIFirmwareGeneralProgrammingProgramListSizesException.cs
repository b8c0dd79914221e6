/*
 * List-sizes subtype of the GeneralProgramming base; the sizes are not recorded, only an inner
 * exception that is null when not supplied.
 */
using CLIQAPI.Exceptions.Firmware.GeneralProgramming.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GeneralProgramming
{
    public class CLIQAPIFirmwareGeneralProgrammingProgramListSizesException : CLIQAPIFirmwareGeneralProgrammingException
    {
        public CLIQAPIFirmwareGeneralProgrammingProgramListSizesException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
