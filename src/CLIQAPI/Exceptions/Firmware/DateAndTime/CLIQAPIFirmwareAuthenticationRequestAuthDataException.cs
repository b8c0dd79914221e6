/*
 * Caught by handlers for CLIQAPIFirmwareDateAndTimeException or CLIQAPIFirmwareException; it holds
 * no data beyond the optional inner exception given to the base.
 */
using CLIQAPI.Exceptions.Firmware.DateAndTime.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.DateAndTime
{
    public class CLIQAPIFirmwareAuthenticationRequestAuthDataException : CLIQAPIFirmwareDateAndTimeException
    {
        public CLIQAPIFirmwareAuthenticationRequestAuthDataException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
