/*
 * System keys manager exception that stores no KSWID, only an optional inner exception forwarded
 * to the family base.
 */
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;

namespace CLIQAPI.Exceptions.Managers.SystemKeys
{
    public class CLIQAPISystemKeysManagerKSWIDNotFoundException : CLIQAPISystemKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerKSWIDNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
