/*
 * Not-found case among the random modifier manager errors, marked by type and carrying only an
 * optional inner exception.
 */
using CLIQAPI.Exceptions.Managers.RandomModifiers.Base;

namespace CLIQAPI.Exceptions.Managers.RandomModifiers
{

    /// <summary>
    /// The cause defaults to null.
    /// </summary>
    public class CLIQAPIRandomModifiersManagerRandomModifierNotFoundException : CLIQAPIRandomModifiersManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRandomModifiersManagerRandomModifierNotFoundException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
