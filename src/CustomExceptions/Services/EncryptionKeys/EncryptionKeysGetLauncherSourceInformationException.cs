/*
 * Encryption-key exception with no fields. Callers may throw it bare or wrap a cause as the inner
 * exception.
 */
using CustomExceptions.Services.EncryptionKeys.Base;
using System;

namespace CustomExceptions.Services.EncryptionKeys
{
    public class EncryptionKeysGetLauncherSourceInformationException : EncryptionKeysException
    {
        public EncryptionKeysGetLauncherSourceInformationException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
