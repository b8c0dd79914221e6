/*
 * DateAndTime subtype with no fields; the case is told only by the type, plus whatever inner
 * exception, null by default, is supplied.
 */
using CLIQAPI.Exceptions.Firmware.DateAndTime.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.DateAndTime
{
    public class CLIQAPIFirmwareAuthenticationVerifyAuthDataException : CLIQAPIFirmwareDateAndTimeException
    {
        public CLIQAPIFirmwareAuthenticationVerifyAuthDataException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
