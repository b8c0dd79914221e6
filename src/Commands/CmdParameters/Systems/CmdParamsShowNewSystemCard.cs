/*
 * Carries a system, a UI behaviour mode and an installation for showing the card of a new system;
 * GetItem hands back the stored system cast to whatever type the caller asks for.
 */
using Interfaces.Entities.Installation;
using Interfaces.Entities.Systems;
using Types.General;

namespace Commands.CmdParameters.Systems
{
    public class CmdParamsShowNewSystemCard
    {
        private ISystem _System;
        private UIBehaviour _Mode;
        private IInstallation _Installation;

        public ISystem System
        {
            get => _System;
            set => _System = value;
        }

        public UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }

        public IInstallation Installation
        {
            get => _Installation;
            set => _Installation = value;
        }

        /// <summary>
        /// Casting through object lets this compile for any T; it throws InvalidCastException when
        /// the system is not a T, and returns null for a reference-type T when no system is set.
        /// </summary>
        public T GetItem<T>()
        {
            return (T)(object)_System;
        }
    }
}
