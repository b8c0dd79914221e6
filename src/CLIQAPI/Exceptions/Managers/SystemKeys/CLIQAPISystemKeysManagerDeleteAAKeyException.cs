/*
 * System keys manager exception that differs from the R key delete variant by type and carries
 * only an optional inner exception.
 */
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;

namespace CLIQAPI.Exceptions.Managers.SystemKeys
{
    public class CLIQAPISystemKeysManagerDeleteAAKeyException : CLIQAPISystemKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerDeleteAAKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
