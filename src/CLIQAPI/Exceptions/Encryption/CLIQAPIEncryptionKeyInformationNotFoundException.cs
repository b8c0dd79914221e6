/*
 * Adds no members and hands its optional inner exception, null by default, to
 * CLIQAPIEncryptionException, so only the type marks this case.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionKeyInformationNotFoundException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionKeyInformationNotFoundException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
