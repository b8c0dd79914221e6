/*
 * Not-found case in the systems manager family, identified only by type, with an optional inner
 * exception passed to the base.
 */
using CLIQAPI.Exceptions.Managers.Systems.Base;

namespace CLIQAPI.Exceptions.Managers.Systems
{

    public class CLIQAPISystemsManagerSystemNotFoundException : CLIQAPISystemsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerSystemNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
