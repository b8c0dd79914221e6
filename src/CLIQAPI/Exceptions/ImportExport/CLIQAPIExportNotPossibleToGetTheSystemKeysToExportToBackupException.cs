/*
 * CLIQAPIImportExportException subtype keeping no system key data; an optional inner exception,
 * null when left out, is its only payload.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIExportNotPossibleToGetTheSystemKeysToExportToBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
