/*
 * Direction-not-valid subtype of CLIQAPIFirmwareMotorDriverException; the rejected direction is
 * not stored, only an optional inner exception, null by default.
 */
using CLIQAPI.Exceptions.Firmware.MotorDrivers.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.MotorDrivers
{
    public class CLIQAPIFirmwareMotorDriverDirectionNotValidException : CLIQAPIFirmwareMotorDriverException
    {
        public CLIQAPIFirmwareMotorDriverDirectionNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
