/*
 * Pairs a remote PD entity with the UI behaviour its card should open in. The entity is held by
 * reference, not copied.
 */
namespace ParametersManager.Parameters.PDList
{
    using Types.General;
    using ParametersManager.Parameters.Base;
    using Interfaces.Entities.Systems;

    public class ShowRemotePDCardParameter: BaseParameter
    {
        private IRemotePD _RemotePD;
        private UIBehaviour _Behaviour;

        public ShowRemotePDCardParameter(IRemotePD remotePD, 
            UIBehaviour behaviour)
        {
            _RemotePD = remotePD;
            _Behaviour = behaviour;
        }

        public IRemotePD RemotePD => _RemotePD;
        public UIBehaviour Behaviour => _Behaviour;
    }
}
