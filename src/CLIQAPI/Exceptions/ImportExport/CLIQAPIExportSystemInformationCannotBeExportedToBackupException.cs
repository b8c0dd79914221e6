/*
 * System-information-to-backup subtype of CLIQAPIImportExportException; nothing is stored but an
 * optional inner exception that defaults to null.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportSystemInformationCannotBeExportedToBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIExportSystemInformationCannotBeExportedToBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
