/*
 * Migration exception that carries nothing beyond an optional inner exception forwarded to
 * CLIQAPIException.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationEnabledAAKeyNotFoundException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationEnabledAAKeyNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
