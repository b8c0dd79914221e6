/*
 * Software manager exception that holds nothing beyond an optional inner exception passed to
 * CLIQAPISoftwareManagerException.
 */
using CLIQAPI.Exceptions.Managers.Software.Base;

namespace CLIQAPI.Exceptions.Managers.Software
{
    public class CLIQAPISoftwareManagerCreateSoftwareException : CLIQAPISoftwareManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISoftwareManagerCreateSoftwareException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
