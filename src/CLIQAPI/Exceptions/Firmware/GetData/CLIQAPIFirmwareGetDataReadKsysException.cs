/*
 * GetData subtype for the Ksys read case; it has no fields and passes an optional inner exception,
 * null by default, to the base.
 */
using CLIQAPI.Exceptions.Firmware.GetData.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.GetData
{
    public class CLIQAPIFirmwareGetDataReadKsysException : CLIQAPIFirmwareGetDataException
    {
        public CLIQAPIFirmwareGetDataReadKsysException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
