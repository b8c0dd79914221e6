/*
 * Family base for system keys manager errors under CLIQAPIManagersException; its constructor needs
 * an explicit inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.SystemKeys.Base
{
    public class CLIQAPISystemKeysManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemKeysManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
