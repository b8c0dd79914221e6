/*
 * CLIQAPIImportExportException subtype that stores no group data; its constructor forwards an
 * optional inner exception, null when omitted.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportGroupsCannotBeExportedToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportGroupsCannotBeExportedToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
