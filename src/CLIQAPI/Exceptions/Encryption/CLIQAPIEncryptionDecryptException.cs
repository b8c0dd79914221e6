/*
 * CLIQAPIEncryptionException subtype that carries no data; the constructor forwards an optional
 * inner exception, null when omitted.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionDecryptException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionDecryptException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
