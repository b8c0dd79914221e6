/*
 * Manager-export subtype of CLIQAPIImportExportException; it stores nothing beyond an optional
 * inner exception.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
