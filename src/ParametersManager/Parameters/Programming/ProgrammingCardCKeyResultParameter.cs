/*
 * Hands one C key programming result on to its card; Result returns the exact object passed to the
 * constructor, and nothing after construction can replace it.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardCKeyResultParameter : BaseParameter
    {
        #region Fields
        ICKeyProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardCKeyResultParameter(ICKeyProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public ICKeyProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
