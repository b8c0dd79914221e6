/*
 * Import/export exception told apart only by its class; its single constructor hands an optional
 * cause to CLIQAPIImportExportException.
 */
using System;
using IxteTor;
using CLIQAPI.Exceptions.ImportExport.Base;

namespace CLIQAPI.Exceptions.ImportExport
{
    /// <summary>
    /// A null inner exception is the default, so no cause is required.
    /// </summary>
    public class CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException : CLIQAPIImportExportException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportCryptoKeysCannotBeGeneratedWhenImportingBackupException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
