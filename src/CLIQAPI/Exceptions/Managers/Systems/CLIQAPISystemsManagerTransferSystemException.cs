/*
 * Systems manager exception with no payload, told apart from its siblings by type; the cause is
 * optional.
 */
using CLIQAPI.Exceptions.Managers.Systems.Base;

namespace CLIQAPI.Exceptions.Managers.Systems
{

    public class CLIQAPISystemsManagerTransferSystemException : CLIQAPISystemsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerTransferSystemException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
