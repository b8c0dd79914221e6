/*
 * System keys manager exception identified only by type; its single constructor forwards an
 * optional cause to the family base.
 */
using CLIQAPI.Exceptions.Managers.SystemKeys.Base;

namespace CLIQAPI.Exceptions.Managers.SystemKeys
{
    public class CLIQAPISystemKeysManagerCreateSystemKeyException : CLIQAPISystemKeysManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerCreateSystemKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
