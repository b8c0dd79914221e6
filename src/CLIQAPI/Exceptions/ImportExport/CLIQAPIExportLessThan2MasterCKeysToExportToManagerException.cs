/*
 * Subtype of CLIQAPIImportExportException; the actual master C key count is not recorded, only an
 * optional inner exception, null by default.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportLessThan2MasterCKeysToExportToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportLessThan2MasterCKeysToExportToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
