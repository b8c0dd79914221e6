/*
 * Data-free FwData subtype; handlers for CLIQAPIFirmwareFwDataException or
 * CLIQAPIFirmwareException catch it along with the cylinder case.
 */
using CLIQAPI.Exceptions.Firmware.FwData.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FwData
{
    public class CLIQAPIFirmwareFwDataWriteKeyFwDataException : CLIQAPIFirmwareFwDataException
    {
        public CLIQAPIFirmwareFwDataWriteKeyFwDataException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
