/*
 * Import/export subtype for the manager system keys case; it has no fields and forwards the
 * optional inner exception to CLIQAPIImportExportException as given.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
