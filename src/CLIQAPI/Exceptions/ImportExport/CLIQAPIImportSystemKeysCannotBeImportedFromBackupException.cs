/*
 * Exception with no payload, derived from CLIQAPIImportExportException and identified only by its
 * type.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.ImportExport.Base;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// Its one constructor takes an optional inner exception and forwards it to the base.
    /// </summary>
    public class CLIQAPIImportSystemKeysCannotBeImportedFromBackupException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportSystemKeysCannotBeImportedFromBackupException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
