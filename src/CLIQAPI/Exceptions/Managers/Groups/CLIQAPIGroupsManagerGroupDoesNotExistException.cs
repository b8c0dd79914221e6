/*
 * Group manager exception identified only by type and distinct from the not-found variant,
 * although both carry nothing beyond an optional inner exception.
 */
using CLIQAPI.Exceptions.Managers.Groups.Base;

namespace CLIQAPI.Exceptions.Managers.Groups
{
    public class CLIQAPIGroupsManagerGroupDoesNotExistException : CLIQAPIGroupsManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIGroupsManagerGroupDoesNotExistException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
