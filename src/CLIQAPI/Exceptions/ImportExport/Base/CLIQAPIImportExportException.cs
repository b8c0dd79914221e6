/*
 * Base of the import and export exceptions, deriving from CLIQAPIException; its constructor
 * requires an inner exception argument.
 */
using CLIQAPI.Exceptions.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport.Base
{
    public class CLIQAPIImportExportException : CLIQAPIException
    {
        public CLIQAPIImportExportException(Exception innerException) : base(innerException)
        {

        }
    }
}
