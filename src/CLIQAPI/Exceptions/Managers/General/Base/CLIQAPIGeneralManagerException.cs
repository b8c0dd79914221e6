/*
 * Family base for general manager errors under CLIQAPIManagersException; its constructor takes a
 * required inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.General.Base
{
    public class CLIQAPIGeneralManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIGeneralManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
