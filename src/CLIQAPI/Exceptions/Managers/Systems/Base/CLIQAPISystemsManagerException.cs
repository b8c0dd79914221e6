/*
 * Family base for systems manager errors, including the CYMENEX variant; it requires an explicit
 * inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.Systems.Base
{
    public class CLIQAPISystemsManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
