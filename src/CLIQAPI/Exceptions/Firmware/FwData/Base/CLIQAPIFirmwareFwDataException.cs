/*
 * Group base under CLIQAPIFirmwareException for the FwData exceptions; its constructor requires an
 * inner exception argument, which may be null.
 */
using CLIQAPI.Exceptions.Firmware.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FwData.Base
{
    public class CLIQAPIFirmwareFwDataException : CLIQAPIFirmwareException
    {
        public CLIQAPIFirmwareFwDataException(Exception innerException) : base(innerException)
        {

        }
    }
}
