/*
 * Initialization error type with no data of its own, derived from CLIQAPIInitializationException
 * in CLIQAPI.Initialization.Base.
 */
using System;
using CLIQAPI.Initialization.Base;


namespace CLIQAPI.Exceptions.Initialization
{
    /// <summary>
    /// Accepts only an optional inner exception and passes it to the base.
    /// </summary>
    public class CLIQAPIInitializationCOMNotInitializatedException : CLIQAPIInitializationException
    {
        // Public methods -------------------------------------------------------------------------
        public CLIQAPIInitializationCOMNotInitializatedException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
