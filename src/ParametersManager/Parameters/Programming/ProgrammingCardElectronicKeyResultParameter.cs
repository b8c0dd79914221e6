/*
 * Passes an electronic key programming result to its result card; the constructor stores the
 * reference as given and Result returns it, with no setter to change it later on.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardElectronicKeyResultParameter : BaseParameter
    {
        #region Fields
        IElectronicKeyProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardElectronicKeyResultParameter(IElectronicKeyProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public IElectronicKeyProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
