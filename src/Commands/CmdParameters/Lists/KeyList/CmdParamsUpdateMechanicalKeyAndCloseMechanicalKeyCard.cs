using Interfaces.Entities.Systems;
using Interfaces.Services;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateMechanicalKeyAndCloseMechanicalKeyCard
    {
        /// <summary>
        /// The current and old keys are held side by side. Nothing checks that they refer to
        /// different objects.
        /// </summary>
        private IMechanicalKey _MechanicalKey;

        private IMechanicalKey _OldMechanicalKey;

        private ISystemContext _SystemContext;

        private Types.General.UIBehaviour _Mode;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateMechanicalKeyAndCloseMechanicalKeyCard() { }

        /// <summary>
        /// Current mechanical key to update
        /// </summary>
        public IMechanicalKey MechanicalKey
        {
            get => _MechanicalKey;
            set => _MechanicalKey = value;
        }

        /// <summary>
        /// Old mechanical key
        /// </summary>
        public IMechanicalKey OldMechanicalKey
        {
            get => _OldMechanicalKey;
            set => _OldMechanicalKey = value;
        }

        /// <summary>
        /// The system context, mandatory in updates mode only, null in creates mode.
        /// </summary>
        public ISystemContext SystemContext
        {
            get => _SystemContext;
            set => _SystemContext = value;
        }


        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            // If Mode is left unset, it reads as the enum's default member.
            get => _Mode;
            set => _Mode = value;
        }
    }
}
