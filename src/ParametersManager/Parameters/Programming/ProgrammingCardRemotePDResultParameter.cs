/*
 * Wraps a remote PD programming result for its card; the constructor keeps the given reference
 * unchanged and Result returns it, null included, with no way to replace it.
 */
using Interfaces.Programming;
using ParametersManager.Parameters.Base;

namespace ParametersManager.Parameters.Programming
{
    public class ProgrammingCardRemotePDResultParameter : BaseParameter
    {
        #region Fields
        IRemotePDProgrammingResult _Result;
        #endregion

        #region Constructors
        public ProgrammingCardRemotePDResultParameter(IRemotePDProgrammingResult result)
        {
            _Result = result;
        }

        #endregion

        #region Properties
        public IRemotePDProgrammingResult Result { get { return _Result; } }
        #endregion
    }
}
