/*
 * Subtype of CLIQAPIImportExportException for the system information import case; it has no fields
 * and passes its optional inner exception to the base.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIImportSystemInformationCannotBeImportedFromBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIImportSystemInformationCannotBeImportedFromBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
