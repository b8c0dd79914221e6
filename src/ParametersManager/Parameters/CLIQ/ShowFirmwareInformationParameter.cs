/*
 * Wraps one ICLIQProgrammingFirmwareInformation reference in a parameter object; it is set by the
 * constructor and has no setter.
 */
#region Using
using ParametersManager.Parameters.Base;
using Interfaces.Entities.CLIQ.SubClasses;
#endregion

namespace ParametersManager.Parameters.CLIQ
{
    public class ShowFirmwareInformationParameter : BaseParameter
    {

        #region Properties

        public ICLIQProgrammingFirmwareInformation CLIQProgrammingFirmwareInformation
        {
            get
            {
                return _CLIQProgrammingFirmwareInformation;
            }
            
        }

        private ICLIQProgrammingFirmwareInformation _CLIQProgrammingFirmwareInformation;
        #endregion

        #region Constructors
        /// <summary>
        /// The parameter shadows the property's name, so the write has to go through the underscore
        /// field; assigning to the bare name would only change the argument.
        /// </summary>
        public ShowFirmwareInformationParameter(ICLIQProgrammingFirmwareInformation CLIQProgrammingFirmwareInformation)
        {
            _CLIQProgrammingFirmwareInformation = CLIQProgrammingFirmwareInformation;
        }
        #endregion

        #region Private Helper Functions
        #endregion

    }

}
