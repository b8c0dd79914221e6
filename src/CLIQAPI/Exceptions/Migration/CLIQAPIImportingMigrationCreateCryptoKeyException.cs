/*
 * Migration import exception that derives directly from CLIQAPIException, so no shared migration
 * type groups it; catch this type or CLIQAPIException.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationCreateCryptoKeyException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationCreateCryptoKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
