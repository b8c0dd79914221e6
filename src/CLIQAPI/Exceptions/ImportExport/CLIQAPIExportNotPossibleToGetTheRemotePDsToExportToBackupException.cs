/*
 * Marks one import/export failure by type alone and passes any inner exception straight to
 * CLIQAPIImportExportException.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// Holds no state beyond what the base keeps.
    /// </summary>
    public class CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToBackupException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


    }
}
