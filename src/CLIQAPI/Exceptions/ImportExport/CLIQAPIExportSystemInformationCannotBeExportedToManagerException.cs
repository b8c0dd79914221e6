/*
 * Subtype of CLIQAPIImportExportException with no data; handlers tell this manager case apart from
 * the backup one only by its type.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportSystemInformationCannotBeExportedToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportSystemInformationCannotBeExportedToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
