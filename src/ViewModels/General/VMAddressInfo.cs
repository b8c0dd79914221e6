using Commands.CmdParameters.General;
using Commands.General;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using ParametersManager.Parameters.AddressInfo;
using ViewModels.Base;

namespace ViewModels.General
{
    /// <summary>
    /// The address card: a copy of the address its opener hands over is edited, and handed back to
    /// the address's owner when the card is accepted.
    /// </summary>
    public class VMAddressInfo : VMBase
    {
        public VMAddressInfo(IClassFactory classFactory)
        {
            ShowAddressInfoCardParameter parameter = classFactory.Managers.ParameterManager().GetParameter<ShowAddressInfoCardParameter>();
            Address = parameter.Address?.Clone();
            CmdUpdateAddressAndCloseCard = classFactory.Commands.ResolveCommand<CmdUpdateAddressAndCloseCard>();
            CmdParamsUpdateAddressAndCloseCard = new CmdParamsUpdateAddressAndCloseCard { Address = Address, AddressType = parameter.AddressType, System = parameter.System, Mode = parameter.Behaviour };
        }

        public IAddress Address { get; }

        public CmdUpdateAddressAndCloseCard CmdUpdateAddressAndCloseCard { get; }

        public CmdParamsUpdateAddressAndCloseCard CmdParamsUpdateAddressAndCloseCard { get; }
    }
}
