/*
 * Family base for group manager errors, catchable apart from other CLIQAPIManagersException
 * subclasses; it requires an inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;

namespace CLIQAPI.Exceptions.Managers.Groups.Base
{
    public class CLIQAPIGroupsManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIGroupsManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }
}
