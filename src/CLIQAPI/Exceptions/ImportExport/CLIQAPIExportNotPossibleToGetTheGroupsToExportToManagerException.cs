/*
 * Manager-side counterpart of the backup groups case, also data-free; its constructor hands an
 * optional inner exception, null by default, to the base.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportNotPossibleToGetTheGroupsToExportToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
