/*
 * Base for encryption-key exceptions. Its only constructor passes a required inner exception
 * argument to ServicesBaseException.
 */
using CustomExceptions.Services.Base;
using System;

namespace CustomExceptions.Services.EncryptionKeys.Base
{
    public class EncryptionKeysException : ServicesBaseException
    {
        #region Constructors
        public EncryptionKeysException(Exception innerException) : base(innerException)
        {
        }
        #endregion
    }
}
