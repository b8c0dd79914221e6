/*
 * FwData subtype with no members of its own; its inner exception is optional and goes to
 * CLIQAPIFirmwareFwDataException, null when omitted.
 */
using CLIQAPI.Exceptions.Firmware.FwData.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.FwData
{
    public class CLIQAPIFirmwareFwDataWriteCylinderFwDataException : CLIQAPIFirmwareFwDataException
    {
        public CLIQAPIFirmwareFwDataWriteCylinderFwDataException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
