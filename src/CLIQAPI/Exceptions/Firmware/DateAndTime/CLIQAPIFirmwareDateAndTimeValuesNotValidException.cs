/*
 * Values-not-valid subtype of CLIQAPIFirmwareDateAndTimeException; the rejected values are not
 * kept, only an optional inner exception passed to the base.
 */
using CLIQAPI.Exceptions.Firmware.DateAndTime.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.DateAndTime
{
    public class CLIQAPIFirmwareDateAndTimeValuesNotValidException : CLIQAPIFirmwareDateAndTimeException
    {
        public CLIQAPIFirmwareDateAndTimeValuesNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
