/*
 * Exception type under CLIQAPIEncryptionException with no members of its own; the single
 * constructor forwards an optional inner exception, null by default, to the base.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption.MAC
{
    public class CLIQAPIEncryptionMACNotValidException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionMACNotValidException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
