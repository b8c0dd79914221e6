/*
 * Typed import/export failure with no extra fields; the base keeps the inner exception if one is
 * given.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.ImportExport.Base;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// Can be caught on its own or through CLIQAPIImportExportException.
    /// </summary>
    public class CLIQAPIImportGroupsCannotBeImportedFromBackupException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportGroupsCannotBeImportedFromBackupException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
