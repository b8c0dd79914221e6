/*
 * Data-free DateAndTime subtype; the constructor's inner exception is optional and reaches
 * CLIQAPIFirmwareDateAndTimeException as given, null when left out.
 */
using CLIQAPI.Exceptions.Firmware.DateAndTime.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.DateAndTime
{
    public class CLIQAPIFirmwareAuthenticationRequestRandomNumberException : CLIQAPIFirmwareDateAndTimeException
    {
        public CLIQAPIFirmwareAuthenticationRequestRandomNumberException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
