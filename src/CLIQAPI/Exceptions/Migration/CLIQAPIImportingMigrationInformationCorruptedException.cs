/*
 * Migration exception with no detail of its own, only an optional inner exception passed to
 * CLIQAPIException.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;


namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationInformationCorruptedException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationInformationCorruptedException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
