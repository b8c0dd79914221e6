/*
 * Encrypt-case subtype of CLIQAPIEncryptionException with no fields; it passes the optional inner
 * exception, null by default, to the base.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionEncryptException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionEncryptException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
