/*
 * Manager system keys subtype of CLIQAPIImportExportException without fields; its constructor
 * forwards an optional inner exception, null by default, to the base.
 */
using CLIQAPI.Exceptions.ImportExport.Base;
using System;

namespace CLIQAPI.Exceptions.ImportExport
{
    public class CLIQAPIExportSystemKeysCannotBeExportedToManagerException : CLIQAPIImportExportException
    {
        public CLIQAPIExportSystemKeysCannotBeExportedToManagerException(Exception innerException = null) : base(innerException)
        {

        }
    }
}
