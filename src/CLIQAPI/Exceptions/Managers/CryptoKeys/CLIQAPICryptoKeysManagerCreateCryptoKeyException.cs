/*
 * Crypto key manager exception with no data; it forwards the optional inner exception up through
 * CLIQAPICryptoKeysManagerException.
 */
using CLIQAPI.Exceptions.Managers.CryptoKeys.Base;

namespace CLIQAPI.Exceptions.Managers.CryptoKeys
{
    public class CLIQAPICryptoKeysManagerCreateCryptoKeyException : CLIQAPICryptoKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPICryptoKeysManagerCreateCryptoKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
