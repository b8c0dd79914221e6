using System.Collections.Generic;
using CLIQAPI.Types.Communication;
using Commands.CmdParameters.ElectronicInformation;
using Commands.ElectronicInformation;
using Interfaces.ClassFactory;
using ViewModels.Base;

namespace ViewModels.ElectronicInformation
{
    /// <summary>
    /// Chooses the port of the programming device whose element is read for the information card.
    /// </summary>
    public class VMElectronicInformationPortSelection : VMBase
    {
        public VMElectronicInformationPortSelection(IClassFactory classFactory)
        {
            CmdShowElectronicInformationCard = classFactory.Commands.ResolveCommand<CmdShowElectronicInformationCard>();
        }

        /// <summary>
        /// The element ports of the device.
        /// </summary>
        public IReadOnlyList<CLIQAPIPDPort> Ports { get; } = new[] { CLIQAPIPDPort.SystemKey, CLIQAPIPDPort.Key, CLIQAPIPDPort.Cylinder };

        public CmdParamsShowElectronicInformation CmdParamsShowElectronicInformation { get; } = new CmdParamsShowElectronicInformation { Port = CLIQAPIPDPort.Key };

        public CmdShowElectronicInformationCard CmdShowElectronicInformationCard { get; }
    }
}
