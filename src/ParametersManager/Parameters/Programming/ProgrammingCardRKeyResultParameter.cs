/*
 * Holds one R key programming result for its card; the reference is stored without checks and
 * exposed read-only through Result, so receivers cannot swap it.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardRKeyResultParameter : BaseParameter
    {
        #region Fields
        IRKeyProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardRKeyResultParameter(IRKeyProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public IRKeyProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
