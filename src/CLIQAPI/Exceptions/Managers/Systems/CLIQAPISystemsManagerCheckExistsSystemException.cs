/*
 * Systems manager exception with no data; the optional inner exception is forwarded to
 * CLIQAPISystemsManagerException.
 */
using CLIQAPI.Exceptions.Managers.Systems.Base;

namespace CLIQAPI.Exceptions.Managers.Systems
{
    public class CLIQAPISystemsManagerCheckExistsSystemException : CLIQAPISystemsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerCheckExistsSystemException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
