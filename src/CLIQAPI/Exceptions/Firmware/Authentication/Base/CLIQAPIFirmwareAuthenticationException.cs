/*
 * Intermediate base under CLIQAPIFirmwareException whose constructor has no default, so each
 * caller must pass an inner exception, even null.
 */
using CLIQAPI.Exceptions.Firmware.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Authentication.Base
{
    public class CLIQAPIFirmwareAuthenticationException : CLIQAPIFirmwareException
    {
        public CLIQAPIFirmwareAuthenticationException(Exception innerException) : base(innerException)
        {

        }
    }
}
