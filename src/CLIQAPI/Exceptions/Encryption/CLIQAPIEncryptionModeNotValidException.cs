/*
 * Mode-not-valid subtype of CLIQAPIEncryptionException that stores no mode value and forwards an
 * optional inner exception.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionModeNotValidException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionModeNotValidException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
