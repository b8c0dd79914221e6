/*
 * Initialization exception that carries only an optional inner exception, which the base
 * constructor receives.
 */
using CLIQAPI.Initialization.Base;


namespace CLIQAPI.Exceptions.Initialization
{
    /// <summary>
    /// Differs from the COM and SEC variants only by type.
    /// </summary>
    public class CLIQAPIInitializationNotInitializatedException : CLIQAPIInitializationException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIInitializationNotInitializatedException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
