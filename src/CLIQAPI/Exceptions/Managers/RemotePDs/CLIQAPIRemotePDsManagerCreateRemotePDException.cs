/*
 * Remote PDs manager exception identified only by type; it can be caught alone or together with
 * the check-exists variant through their shared base.
 */
using CLIQAPI.Exceptions.Managers.RemotePDs.Base;

namespace CLIQAPI.Exceptions.Managers.RemotePDs
{
    public class CLIQAPIRemotePDsManagerCreateRemotePDException : CLIQAPIRemotePDsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRemotePDsManagerCreateRemotePDException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
