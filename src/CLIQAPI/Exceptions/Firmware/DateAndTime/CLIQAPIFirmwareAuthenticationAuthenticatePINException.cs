/*
 * Subtype of CLIQAPIFirmwareDateAndTimeException, so a catch for that base or for
 * CLIQAPIFirmwareException also receives it; the inner exception defaults to null.
 */
using CLIQAPI.Exceptions.Firmware.DateAndTime.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.DateAndTime
{
    public class CLIQAPIFirmwareAuthenticationAuthenticatePINException : CLIQAPIFirmwareDateAndTimeException
    {
        public CLIQAPIFirmwareAuthenticationAuthenticatePINException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
