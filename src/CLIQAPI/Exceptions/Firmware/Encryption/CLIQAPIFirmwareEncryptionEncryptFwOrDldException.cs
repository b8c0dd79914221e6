/*
 * Subtype of CLIQAPIFirmwareEncryptionException with no fields; callers may omit the inner
 * exception, which then reaches the base as null.
 */
using CLIQAPI.Exceptions.Firmware.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Encryption
{
    public class CLIQAPIFirmwareEncryptionEncryptFwOrDldException : CLIQAPIFirmwareEncryptionException
    {
        public CLIQAPIFirmwareEncryptionEncryptFwOrDldException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
