/*
 * Group manager exception identified only by type, with an optional inner exception forwarded to
 * CLIQAPIGroupsManagerException.
 */
using CLIQAPI.Exceptions.Managers.Groups.Base;

namespace CLIQAPI.Exceptions.Managers.Groups
{
    public class CLIQAPIGroupsManagerCreateGroupException : CLIQAPIGroupsManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIGroupsManagerCreateGroupException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
