/*
 * Firmware-encryption subtype whose type alone marks the invalid case; an optional inner
 * exception, default null, is handed to CLIQAPIFirmwareEncryptionException.
 */
using CLIQAPI.Exceptions.Firmware.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Encryption
{
    public class CLIQAPIFirmwareEncryptionFwDldInvalidException : CLIQAPIFirmwareEncryptionException
    {
        public CLIQAPIFirmwareEncryptionFwDldInvalidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
