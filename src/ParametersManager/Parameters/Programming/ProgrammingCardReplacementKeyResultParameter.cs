/*
 * Hands a replacement key programming result to the card that shows it; the reference is stored as
 * given, without checks, and Result exposes it read-only for the lifetime of the parameter.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardReplacementKeyResultParameter : BaseParameter
    {
        #region Fields
        IReplacementKeyProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardReplacementKeyResultParameter(IReplacementKeyProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public IReplacementKeyProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
