using Commands.CmdParameters.Lists.PDList;
using Commands.PDList;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services.ApplicationContext;
using ParametersManager.Parameters.PDList;
using Types.General;
using ViewModels.Base;

namespace ViewModels.PD
{
    /// <summary>
    /// View model of the card of a remote programming device: the device and the behaviour the
    /// card is opened with, as the remote PD card parameter holds them when the card is built. The
    /// card edits a copy, which the save command writes back, field by field, to the device of the
    /// active system before it closes the card.
    /// </summary>
    public class VMRemotePDCard : VMBase
    {
        public VMRemotePDCard(IClassFactory classFactory)
        {
            var parameterManager = classFactory.Managers.ParameterManager();
            if (parameterManager.ExistsParameter<ShowRemotePDCardParameter>())
            {
                var card = parameterManager.GetParameter<ShowRemotePDCardParameter>();
                RemotePDSource = card.RemotePD;
                RemotePD = card.RemotePD?.Clone();
                Behaviour = card.Behaviour;
            }

            CmdUpdateRemotePDAndCloseCard = classFactory.Commands.ResolveCommand<CmdUpdateRemotePDAndCloseCard>();
            CmdParamsUpdateRemotePDAndCloseCard = new CmdParamsUpdateRemotePDAndCloseCard
            {
                RemotePD = RemotePD,
                RemotePDSource = RemotePDSource,
                SystemContext = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem
            };
        }

        public IRemotePD RemotePD { get; }

        public IRemotePD RemotePDSource { get; }

        public UIBehaviour Behaviour { get; }

        public CmdUpdateRemotePDAndCloseCard CmdUpdateRemotePDAndCloseCard { get; }

        public CmdParamsUpdateRemotePDAndCloseCard CmdParamsUpdateRemotePDAndCloseCard { get; }
    }
}
