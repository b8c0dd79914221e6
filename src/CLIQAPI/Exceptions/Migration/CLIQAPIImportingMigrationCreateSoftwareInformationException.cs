/*
 * Migration exception identified only by type; its optional inner exception is passed straight to
 * CLIQAPIException.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationCreateSoftwareInformationException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationCreateSoftwareInformationException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
