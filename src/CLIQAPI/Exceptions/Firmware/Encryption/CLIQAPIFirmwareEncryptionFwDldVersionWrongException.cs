/*
 * Version-wrong subtype of CLIQAPIFirmwareEncryptionException; neither an expected nor a found
 * version is stored, only the optional inner exception.
 */
using CLIQAPI.Exceptions.Firmware.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Firmware.Encryption
{
    public class CLIQAPIFirmwareEncryptionFwDldVersionWrongException : CLIQAPIFirmwareEncryptionException
    {
        public CLIQAPIFirmwareEncryptionFwDldVersionWrongException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
