/*
 * System keys manager exception with no payload; the optional inner exception goes to
 * CLIQAPISystemKeysManagerException.
 */
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;

namespace CLIQAPI.Exceptions.Managers.SystemKeys
{
    public class CLIQAPISystemKeysManagerCheckExistsSystemKeyException : CLIQAPISystemKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerCheckExistsSystemKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
