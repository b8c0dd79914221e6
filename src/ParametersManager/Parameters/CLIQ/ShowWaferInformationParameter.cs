/*
 * Wraps one ICLIQWaferInformation reference in a parameter object, set by the constructor and
 * exposed without a setter.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.CLIQ.SubClasses;
#endregion

namespace ParametersManager.Parameters.CLIQ
{
    public class ShowWaferInformationParameter : BaseParameter
    {

        #region Properties

        public ICLIQWaferInformation CLIQWaferInformation
        {
            get
            {
                return _CLIQWaferInformation;
            }
            
        }

        private ICLIQWaferInformation _CLIQWaferInformation;
        #endregion

        #region Constructors
        /// <summary>
        /// The parameter shadows the property name, so the assignment must target the underscore
        /// field, as it does.
        /// </summary>
        public ShowWaferInformationParameter(ICLIQWaferInformation CLIQWaferInformation)
        {
            _CLIQWaferInformation = CLIQWaferInformation;
        }
        #endregion

        #region Private Helper Functions
        #endregion
    }
}
