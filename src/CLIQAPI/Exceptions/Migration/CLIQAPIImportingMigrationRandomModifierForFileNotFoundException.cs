/*
 * Migration exception identified only by type; it stores no file or random modifier, only an
 * optional inner exception.
 */
using CLIQAPI.Exceptions.Base;


namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationRandomModifierForFileNotFoundException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationRandomModifierForFileNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
