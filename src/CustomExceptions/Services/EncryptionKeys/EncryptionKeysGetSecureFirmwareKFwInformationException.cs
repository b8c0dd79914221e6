/*
 * Encryption-key exception without data of its own. Its constructor forwards an optional inner
 * exception, null by default.
 */
using CustomExceptions.Services.EncryptionKeys.Base;
using System;

namespace CustomExceptions.Services.EncryptionKeys
{
    public class EncryptionKeysGetSecureFirmwareKFwInformationException : EncryptionKeysException
    {
        public EncryptionKeysGetSecureFirmwareKFwInformationException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
