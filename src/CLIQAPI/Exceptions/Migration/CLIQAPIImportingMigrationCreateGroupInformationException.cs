/*
 * Carries only an optional inner exception; like the other migration exceptions, it derives
 * straight from CLIQAPIException.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationCreateGroupInformationException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationCreateGroupInformationException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
