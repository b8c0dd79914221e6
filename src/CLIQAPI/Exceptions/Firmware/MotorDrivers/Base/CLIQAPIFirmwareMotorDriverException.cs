/*
 * Motor driver group base deriving straight from CLIQAPIException, so CLIQAPIFirmwareException
 * handlers miss it; an inner exception argument is required.
 */
using CLIQAPI.Exceptions.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.MotorDrivers.Base
{
    public class CLIQAPIFirmwareMotorDriverException : CLIQAPIException
    {
        public CLIQAPIFirmwareMotorDriverException(Exception innerException) : base(innerException)
        {

        }
    }
}
