using Commands.CmdParameters.Lists.PDList;
using Commands.PDList;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using ParametersManager.Parameters.PDList;
using Types.General;
using ViewModels.Base;

namespace ViewModels.PD
{
    /// <summary>
    /// View model of the card of a local programming device: the device and the behaviour the
    /// card is opened with, as the local PD card parameter holds them when the card is made. The
    /// card edits a copy, which the save command writes back to the device of the active system.
    /// </summary>
    public class VMLocalPDCard : VMBase
    {
        public VMLocalPDCard(IClassFactory classFactory, IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<ShowLocalPDCardParameter>())
            {
                var card = parameterManager.GetParameter<ShowLocalPDCardParameter>();
                LocalPDSource = card.LocalPD;
                LocalPD = card.LocalPD?.Clone();
                Behaviour = card.Behaviour;
            }

            CmdUpdateLocalPDAndCloseCard = classFactory.Commands.ResolveCommand<CmdUpdateLocalPDAndCloseCard>();
            CmdParamsUpdateLocalPDAndCloseCard = new CmdParamsUpdateLocalPDAndCloseCard
            {
                LocalPD = LocalPD,
                LocalPDSource = LocalPDSource,
                SystemContext = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem
            };
        }

        public ILocalPD LocalPD { get; }

        public ILocalPD LocalPDSource { get; }

        public UIBehaviour Behaviour { get; }

        public CmdUpdateLocalPDAndCloseCard CmdUpdateLocalPDAndCloseCard { get; }

        public CmdParamsUpdateLocalPDAndCloseCard CmdParamsUpdateLocalPDAndCloseCard { get; }
    }
}
