/*
 * Random modifier manager exception identified by class only; any inner exception is passed up to
 * CLIQAPIRandomModifiersManagerException.
 */
using CLIQAPI.Exceptions.Managers.RandomModifiers.Base;

namespace CLIQAPI.Exceptions.Managers.RandomModifiers
{
    /// <summary>
    /// Differs from the create variant only by type.
    /// </summary>
    public class CLIQAPIRandomModifiersManagerUpdateRandomModifierException : CLIQAPIRandomModifiersManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRandomModifiersManagerUpdateRandomModifierException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
