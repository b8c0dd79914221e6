/*
 * Import-header subtype of CLIQAPIImportExportException that holds no header data, only an
 * optional inner exception.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIImportHeaderException : CLIQAPIImportExportException
    {
        public CLIQAPIImportHeaderException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
