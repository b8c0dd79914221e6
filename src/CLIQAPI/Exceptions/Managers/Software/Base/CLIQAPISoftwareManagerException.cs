/*
 * Family base for software manager errors, so handlers can catch them apart from other manager
 * exceptions; the inner exception argument is required.
 */
using System;
using CLIQAPI.Exceptions.Managers.Base;


namespace CLIQAPI.Exceptions.Managers.Software.Base
{
    public class CLIQAPISoftwareManagerException : CLIQAPIManagersException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPISoftwareManagerException(Exception innerException)
        :
        base(innerException)
        {

        }
    }

}
