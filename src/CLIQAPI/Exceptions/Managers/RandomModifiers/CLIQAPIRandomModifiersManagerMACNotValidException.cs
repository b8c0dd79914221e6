/*
 * Random modifier manager exception identified only by type; it stores no MAC value, only an
 * optional inner exception.
 */
using CLIQAPI.Exceptions.Managers.RandomModifiers.Base;

namespace CLIQAPI.Exceptions.Managers.RandomModifiers
{
    /// <summary>
    /// Catch the family base to handle it together with its siblings.
    /// </summary>
    public class CLIQAPIRandomModifiersManagerMACNotValidException : CLIQAPIRandomModifiersManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRandomModifiersManagerMACNotValidException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
