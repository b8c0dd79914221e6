/*
 * General manager exception that carries nothing beyond an optional inner exception passed to
 * CLIQAPIGeneralManagerException.
 */
using CLIQAPI.Exceptions.Managers.General.Base;

namespace CLIQAPI.Exceptions.Managers.General
{
    public class CLIQAPIGeneralManagerActivateFileException : CLIQAPIGeneralManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIGeneralManagerActivateFileException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }
}
