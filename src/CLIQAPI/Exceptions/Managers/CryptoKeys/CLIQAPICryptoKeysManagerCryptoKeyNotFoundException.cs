/*
 * Crypto key manager exception identified only by type; innerException defaults to null, so it can
 * be thrown with no cause.
 */
using CLIQAPI.Exceptions.Managers.CryptoKeys.Base;

namespace CLIQAPI.Exceptions.Managers.CryptoKeys
{
    public class CLIQAPICryptoKeysManagerCryptoKeyNotFoundException : CLIQAPICryptoKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPICryptoKeysManagerCryptoKeyNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
