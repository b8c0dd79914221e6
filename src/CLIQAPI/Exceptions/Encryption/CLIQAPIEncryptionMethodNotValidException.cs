/*
 * Method-not-valid subtype of CLIQAPIEncryptionException; the invalid method itself is not stored,
 * only an optional inner exception.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionMethodNotValidException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionMethodNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
