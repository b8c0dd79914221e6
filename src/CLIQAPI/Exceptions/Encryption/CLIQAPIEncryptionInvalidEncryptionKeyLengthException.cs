/*
 * Key-length subtype of CLIQAPIEncryptionException; it records nothing such as the rejected
 * length, only an optional inner exception for the base.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionInvalidEncryptionKeyLengthException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionInvalidEncryptionKeyLengthException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
