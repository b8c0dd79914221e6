/*
 * System keys manager exception identified only by type; because innerException defaults to null,
 * it can be thrown without a cause.
 */
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;
using System;

namespace CLIQAPI.Exceptions.Managers.SystemKeys
{
    public class CLIQAPISystemKeysManagerSystemKeyNotFoundException : CLIQAPISystemKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerSystemKeyNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
