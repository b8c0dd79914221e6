/*
 * Has the same shape as the backup variant but is a distinct type, so handlers can tell the
 * manager path apart.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// Only the optional inner exception is stored, and the base stores it.
    /// </summary>
    public class CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIExportNotPossibleToGetTheRemotePDsToExportToManagerException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


    }
}
