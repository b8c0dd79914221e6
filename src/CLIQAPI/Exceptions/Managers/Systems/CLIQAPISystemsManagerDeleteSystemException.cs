/*
 * Systems manager exception that carries only an optional inner exception; catch the family base
 * to treat it along with its siblings.
 */
using CLIQAPI.Exceptions.Managers.Systems.Base;

namespace CLIQAPI.Exceptions.Managers.Systems
{
    public class CLIQAPISystemsManagerDeleteSystemException : CLIQAPISystemsManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerDeleteSystemException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
