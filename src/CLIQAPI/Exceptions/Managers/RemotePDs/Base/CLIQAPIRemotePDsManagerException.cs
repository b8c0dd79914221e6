/*
 * Family base for remote PDs manager errors under CLIQAPIManagersException; its constructor
 * requires an inner exception argument.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.RemotePDs.Base
{
    public class CLIQAPIRemotePDsManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRemotePDsManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
