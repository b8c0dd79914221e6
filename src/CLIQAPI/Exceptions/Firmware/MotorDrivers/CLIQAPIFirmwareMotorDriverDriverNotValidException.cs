/*
 * Driver-not-valid subtype of the motor driver base; no driver value is kept, and the inner
 * exception is optional.
 */
using CLIQAPI.Exceptions.Firmware.MotorDrivers.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.MotorDrivers
{
    public class CLIQAPIFirmwareMotorDriverDriverNotValidException : CLIQAPIFirmwareMotorDriverException
    {
        public CLIQAPIFirmwareMotorDriverDriverNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
