/*
 * Exception type under CLIQAPIEncryptionException that adds no state; its constructor passes an
 * optional inner exception, default null, to the base.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption.MAC
{
    public class CLIQAPIEncryptionMACEmptyException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionMACEmptyException(Exception innerException = null)
            : base(innerException)
        {

        }
    }
}
