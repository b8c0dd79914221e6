/*
 * Base for several firmware groups; its constructor requires an inner exception argument,
 * forwarded to CLIQAPIException.
 */
using CLIQAPI.Exceptions.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Base
{
    public class CLIQAPIFirmwareException : CLIQAPIException
    {
        public CLIQAPIFirmwareException(Exception innerException) : base(innerException)
        {

        }
    }
}
