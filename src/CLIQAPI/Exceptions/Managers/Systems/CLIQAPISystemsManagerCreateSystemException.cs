/*
 * Systems manager exception identified only by type; its constructor hands an optional cause to
 * the family base.
 */
using CLIQAPI.Exceptions.Managers.Systems.Base;

namespace CLIQAPI.Exceptions.Managers.Systems
{
    public class CLIQAPISystemsManagerCreateSystemException : CLIQAPISystemsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerCreateSystemException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
