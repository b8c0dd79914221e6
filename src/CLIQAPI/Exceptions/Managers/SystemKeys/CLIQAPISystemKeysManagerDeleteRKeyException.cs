/*
 * System keys manager exception identified only by type; catching
 * CLIQAPISystemKeysManagerException also catches it and the AA key variant.
 */
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;

namespace CLIQAPI.Exceptions.Managers.SystemKeys
{

    public class CLIQAPISystemKeysManagerDeleteRKeyException : CLIQAPISystemKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerDeleteRKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
