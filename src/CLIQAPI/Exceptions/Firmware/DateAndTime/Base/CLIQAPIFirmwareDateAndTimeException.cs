/*
 * Group base under CLIQAPIFirmwareException; catching it also catches its subclasses, and its
 * constructor requires an inner exception argument.
 */
using CLIQAPI.Exceptions.Firmware.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.DateAndTime.Base
{
    public class CLIQAPIFirmwareDateAndTimeException : CLIQAPIFirmwareException
    {
        public CLIQAPIFirmwareDateAndTimeException(Exception innerException) : base(innerException)
        {

        }
    }
}
