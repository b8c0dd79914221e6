/*
 * Initialization exception with no payload beyond an optional inner exception, which it forwards
 * to CLIQAPIInitializationException.
 */
using System;
using IxteTor;
using CLIQAPI.Initialization.Base;

namespace CLIQAPI.Exceptions.Initialization
{
    /// <summary>
    /// Handlers separate it from its siblings by type alone.
    /// </summary>
    public class CLIQAPIInitializationSECNotInitializatedException : CLIQAPIInitializationException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIInitializationSECNotInitializatedException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }


}
