using System.Windows.Input;
using CLIQAPI.Types.Diagnostics;
using Commands.CmdParameters.ElectronicInformation;
using Interfaces.ClassFactory;
using Interfaces.Entities.CLIQ.SubClasses;
using Interfaces.Managers;
using ParametersManager.Parameters.CLIQ;
using ParametersManager.Parameters.ElectronicInformation;
using ViewModels.Base;

namespace ViewModels.ElectronicInformation
{
    /// <summary>
    /// The information card of an element: the identity read through a port of the programming
    /// device, or the options or wafer information of a key, as its opener left them. The
    /// diagnostics report is written for the port the identity was read through. Each parameter
    /// is taken as it is read, so a later card does not show it again.
    /// </summary>
    public class VMElectronicInformation : VMBase
    {
        public VMElectronicInformation(IClassFactory classFactory, IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<ShowElectronicInformationParameter>())
            {
                var information = parameterManager.GetParameter<ShowElectronicInformationParameter>();
                parameterManager.DeleteParameter(information);
                Identity = information.CLIQAPIElementIdentityExtended;
                CmdParamsGenerateDiagnosticReport.Port = information.CLIQAPIPDPort;
            }

            if (parameterManager.ExistsParameter<ShowOptionsInformationParameter>())
            {
                var options = parameterManager.GetParameter<ShowOptionsInformationParameter>();
                parameterManager.DeleteParameter(options);
                OptionsInformation = options.CLIQOptionsInformation;
            }

            if (parameterManager.ExistsParameter<ShowWaferInformationParameter>())
            {
                var wafer = parameterManager.GetParameter<ShowWaferInformationParameter>();
                parameterManager.DeleteParameter(wafer);
                WaferInformation = wafer.CLIQWaferInformation;
            }

            CmdGenerateDiagnosticReport = classFactory.CreateCmdGenerateDiagnosticReport();
        }

        public CLIQAPIElementIdentityExtended Identity { get; }

        public ICLIQOptionsInformation OptionsInformation { get; }

        public ICLIQWaferInformation WaferInformation { get; }

        public ICommand CmdGenerateDiagnosticReport { get; }

        public CmdParamsShowElectronicInformation CmdParamsGenerateDiagnosticReport { get; } = new CmdParamsShowElectronicInformation();
    }
}
