/*
 * Subtype of CLIQAPIEncryptionException with no fields, so catch clauses can tell this case apart
 * by type; the inner exception defaults to null.
 */
using CLIQAPI.Encryption.Base;
using System;

namespace CLIQAPI.Exceptions.Encryption
{
    public class CLIQAPIEncryptionKeyInformationNotCreatedException : CLIQAPIEncryptionException
    {
        public CLIQAPIEncryptionKeyInformationNotCreatedException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
