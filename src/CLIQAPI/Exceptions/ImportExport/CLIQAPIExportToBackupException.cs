/*
 * Backup-export subtype of CLIQAPIImportExportException with no fields; the inner exception is
 * optional.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportToBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIExportToBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
