/*
 * Export-header subtype of CLIQAPIImportExportException with no fields, passing an optional inner
 * exception to the base.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportHeaderException : CLIQAPIImportExportException
    {
        public CLIQAPIExportHeaderException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
