/*
 * Carries no data of its own and only forwards an optional inner exception to
 * CLIQAPIImportExportException.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// Catch this exact type for this one case, or catch the base to handle any import/export
    /// failure.
    /// </summary>
    public class CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIExportFileEncryptionInformationCannotBeExportedToManagerException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }


    }
}
