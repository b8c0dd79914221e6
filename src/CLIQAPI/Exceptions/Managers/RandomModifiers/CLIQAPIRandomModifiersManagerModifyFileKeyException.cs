/*
 * Random modifier manager exception with no payload beyond an optional inner exception handed to
 * the family base.
 */
using CLIQAPI.Exceptions.Managers.RandomModifiers.Base;

namespace CLIQAPI.Exceptions.Managers.RandomModifiers
{
    /// <summary>
    /// There is no ToString override, so the output comes from the bases.
    /// </summary>
    public class CLIQAPIRandomModifiersManagerModifyFileKeyException : CLIQAPIRandomModifiersManagerException
    {

        // Public methods -------------------------------------------------------------------------
        public CLIQAPIRandomModifiersManagerModifyFileKeyException(System.Exception innerException = null)
        :
        base(innerException)
        {

        }
    }

}
