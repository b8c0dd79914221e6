/*
 * Backup-import subtype of CLIQAPIImportExportException; its constructor forwards an optional
 * inner exception, null by default.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIImportFromBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIImportFromBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
