/*
 * Bundles a system, a locking type and a state flag into one argument for changing a system's
 * locking item status; each property only stores and returns its field.
 */
using Interfaces.Entities.Systems;
using Types.Entities.Misc;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsChangeSystemLockingItemStatus
    {
        private SystemLockingType _SystemLockingType;
        /// <summary>
        /// Defaults to false when never assigned.
        /// </summary>
        private bool _CurrentState;
        private ISystem _System;

        public CmdParamsChangeSystemLockingItemStatus() { }

        public ISystem System { get => _System; set => _System = value; }

        public SystemLockingType SystemLockingType { get => _SystemLockingType; set => _SystemLockingType = value; }

        public bool CurrentState { get => _CurrentState; set => _CurrentState = value; }
    }
}
