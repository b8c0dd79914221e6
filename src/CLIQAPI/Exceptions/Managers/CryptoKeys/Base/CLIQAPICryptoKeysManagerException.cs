/*
 * Intermediate base for crypto key manager errors, so handlers can catch that family without
 * catching other CLIQAPIManagersException types.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.CryptoKeys.Base
{
    public class CLIQAPICryptoKeysManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPICryptoKeysManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
