/*
 * Backup system keys subtype of CLIQAPIImportExportException; it adds no members, and its inner
 * exception argument may be omitted, becoming null.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportSystemKeysCannotBeExportedToBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIExportSystemKeysCannotBeExportedToBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
