/*
 * Carries the result of programming an AA key to the card that shows it; the result object is
 * stored as given and exposed read-only through Result, without null checks.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardAAKeyResultParameter : BaseParameter
    {
        #region Fields
        IAAKeyProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardAAKeyResultParameter(IAAKeyProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public IAAKeyProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
