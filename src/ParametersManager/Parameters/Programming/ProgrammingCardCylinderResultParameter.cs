/*
 * Passes a cylinder-side programming result to the card that reports it; the reference is kept
 * unchanged, null allowed, and can only be read back through Result.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardCylinderResultParameter : BaseParameter
    {
        #region Fields
        ICylinderSideProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardCylinderResultParameter(ICylinderSideProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public ICylinderSideProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
