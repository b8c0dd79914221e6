/*
 * Encryption-key exception holding no data. The inner exception parameter is optional and defaults
 * to null.
 */
using CustomExceptions.Services.EncryptionKeys.Base;
using System;

namespace CustomExceptions.Services.EncryptionKeys
{
    public class EncryptionKeysNotSetException : EncryptionKeysException
    {
        public EncryptionKeysNotSetException(Exception innerException = null) : base(innerException)
        {
        }
    }
}
