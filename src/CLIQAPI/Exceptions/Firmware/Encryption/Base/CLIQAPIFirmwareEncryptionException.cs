/*
 * Derives directly from CLIQAPIException, not CLIQAPIFirmwareException, so handlers for the latter
 * miss it; its constructor requires an inner exception argument.
 */
using CLIQAPI.Exceptions.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Encryption.Base
{
    public class CLIQAPIFirmwareEncryptionException : CLIQAPIException
    {
        public CLIQAPIFirmwareEncryptionException(Exception innerException) : base(innerException)
        {

        }
    }
}
