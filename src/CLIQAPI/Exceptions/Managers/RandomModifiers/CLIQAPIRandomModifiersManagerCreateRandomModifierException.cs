/*
 * Random modifier manager exception that carries only an optional inner exception, forwarded to
 * CLIQAPIRandomModifiersManagerException.
 */
using CLIQAPI.Exceptions.Managers.RandomModifiers.Base;

namespace CLIQAPI.Exceptions.Managers.RandomModifiers
{

    /// <summary>
    /// Differs from the update variant only by type.
    /// </summary>
    public class CLIQAPIRandomModifiersManagerCreateRandomModifierException : CLIQAPIRandomModifiersManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRandomModifiersManagerCreateRandomModifierException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
