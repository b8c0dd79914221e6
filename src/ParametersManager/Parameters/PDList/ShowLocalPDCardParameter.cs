/*
 * Pairs a local PD entity with the UI behaviour its card should open in. Both are fixed once
 * constructed.
 */
namespace ParametersManager.Parameters.PDList
{
    using Types.General;
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.Systems;

    public class ShowLocalPDCardParameter: BaseParameter
    {
        private ILocalPD _LocalPD;
        private UIBehaviour _Behaviour;

        public ShowLocalPDCardParameter(ILocalPD localPD, 
            UIBehaviour behaviour)
        {
            _LocalPD = localPD;
            _Behaviour = behaviour;
        }

        public ILocalPD LocalPD => _LocalPD;
        public UIBehaviour Behaviour => _Behaviour;
    }
}
