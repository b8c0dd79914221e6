/*
 * Migration exception identified only by type; it records no AA key or crypto key value, only an
 * optional cause.
 */
using CLIQAPI.Exceptions.Base;

namespace CLIQAPI.Exceptions.Migration
{
    public class CLIQAPIImportingMigrationCryptoKeyForAAKeyNotFoundException : CLIQAPIException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIImportingMigrationCryptoKeyForAAKeyNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
