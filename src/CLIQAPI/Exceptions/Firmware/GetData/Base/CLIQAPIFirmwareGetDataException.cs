/*
 * Group base under CLIQAPIFirmwareException for the GetData exceptions; its constructor requires
 * the inner exception argument.
 */
using CLIQAPI.Exceptions.Firmware.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GetData.Base
{
    public class CLIQAPIFirmwareGetDataException : CLIQAPIFirmwareException
    {
        public CLIQAPIFirmwareGetDataException(Exception innerException) : base(innerException)
        {

        }
    }
}
