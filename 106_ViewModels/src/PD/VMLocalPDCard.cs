using Interfaces.Entities.Systems;
using Interfaces.Managers;
using ParametersManager.Parameters.PDList;
using Types.General;
using ViewModels.Base;

namespace ViewModels.PD
{
    /// <summary>
    /// View model of the card of a local programming device: the device and the behaviour the
    /// card is opened with, as the local PD card parameter holds them when the card is made.
    /// </summary>
    public class VMLocalPDCard : VMBase
    {
        public VMLocalPDCard(IParameterManager parameterManager)
        {
            if (parameterManager.ExistsParameter<ShowLocalPDCardParameter>())
            {
                var card = parameterManager.GetParameter<ShowLocalPDCardParameter>();
                LocalPD = card.LocalPD;
                Behaviour = card.Behaviour;
            }
        }

        public ILocalPD LocalPD { get; }

        public UIBehaviour Behaviour { get; }
    }
}
