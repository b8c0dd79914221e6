/*
 * Remote PDs manager exception with no data; an optional inner exception is forwarded to
 * CLIQAPIRemotePDsManagerException.
 */
using CLIQAPI.Exceptions.Managers.RemotePDs.Base;

namespace CLIQAPI.Exceptions.Managers.RemotePDs
{
    public class CLIQAPIRemotePDsManagerCheckExistsRemotePDException : CLIQAPIRemotePDsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRemotePDsManagerCheckExistsRemotePDException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
