using CLIQAPI.Exceptions.Managers.Systems.Base;

namespace CLIQAPI.Exceptions.Managers.Systems
{

    /// <summary>
    /// Raised when more than one system shares the same CYMENEX. It carries no detail beyond an
    /// optional cause.
    /// </summary>
    public class CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException : CLIQAPISystemsManagerException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPISystemsManagerMoreThanOneSystemSameCYMENEXException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
