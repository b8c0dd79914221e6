/*
 * Import/export exception with no payload, so its class is its whole message; the optional cause
 * goes to the base.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.ImportExport.Base;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// innerException defaults to null, so it can be thrown without a cause.
    /// </summary>
    public class CLIQAPIExportGroupsCannotBeExportedToBackupException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIExportGroupsCannotBeExportedToBackupException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
