/*
 * Import/export subtype with no fields; no header content is kept, only an optional inner
 * exception, null by default.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIFileHeaderSaysItIsNotBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIFileHeaderSaysItIsNotBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
