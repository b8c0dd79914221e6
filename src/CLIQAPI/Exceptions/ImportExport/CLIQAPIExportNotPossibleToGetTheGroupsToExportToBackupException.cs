/*
 * Import/export subtype with no members; catching CLIQAPIImportExportException or CLIQAPIException
 * also catches it, and its inner exception is optional.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException : CLIQAPIImportExportException
    {
        public CLIQAPIExportNotPossibleToGetTheGroupsToExportToBackupException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
