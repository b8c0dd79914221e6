/*
 * Encryption-key exception with no data of its own. The inner exception is optional and null by
 * default.
 */
using CustomExceptions.Services.EncryptionKeys.Base;
using System;

namespace CustomExceptions.Services.EncryptionKeys
{
    public class EncryptionKeysGetFunctionalityException : EncryptionKeysException
    {
        public EncryptionKeysGetFunctionalityException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
