/*
 * Wraps one ICLIQOptionsInformation reference in a parameter object, set by the constructor and
 * exposed without a setter.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.CLIQ.SubClasses;
#endregion

namespace ParametersManager.Parameters.CLIQ
{
    public class ShowOptionsInformationParameter : BaseParameter
    {

        #region Properties

        public ICLIQOptionsInformation CLIQOptionsInformation
        {
            get
            {
                return _CLIQOptionsInformation;
            }
            
        }

        private ICLIQOptionsInformation _CLIQOptionsInformation;
        #endregion

        #region Constructors
        /// <summary>
        /// The parameter shadows the property name, so the value has to be written to the
        /// underscore field, as done here.
        /// </summary>
        public ShowOptionsInformationParameter(ICLIQOptionsInformation CLIQOptionsInformation)
        {
            _CLIQOptionsInformation = CLIQOptionsInformation;
        }
        #endregion

        #region Private Helper Functions
        #endregion

    }

}
