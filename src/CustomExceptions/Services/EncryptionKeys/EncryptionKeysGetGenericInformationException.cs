/*
 * Encryption-key exception carrying nothing extra. It only forwards an optional inner exception to
 * EncryptionKeysException.
 */
using CustomExceptions.Services.EncryptionKeys.Base;
using System;

namespace CustomExceptions.Services.EncryptionKeys
{
    public class EncryptionKeysGetGenericInformationException : EncryptionKeysException
    {
        public EncryptionKeysGetGenericInformationException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
