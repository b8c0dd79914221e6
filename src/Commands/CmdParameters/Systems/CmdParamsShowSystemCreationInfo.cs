/*
 * Pairs a UI behaviour with a system for showing a system's creation info; both properties store
 * values as given.
 */
using Interfaces.Entities.Systems;
using Types.General;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowSystemCreationInfo
    {
        private UIBehaviour _Behaviour;
        private ISystem _System;

        public CmdParamsShowSystemCreationInfo() {  }

        public UIBehaviour Behaviour
        {
            get => _Behaviour;
            set => _Behaviour = value;
        }

        public ISystem System
        {
            get => _System;
            set => _System = value;
        }
    }
}
