/*
 * Migration exception with no fields, derived from CLIQAPIException and identified by its class
 * alone.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationCreateSystemInformationException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationCreateSystemInformationException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
