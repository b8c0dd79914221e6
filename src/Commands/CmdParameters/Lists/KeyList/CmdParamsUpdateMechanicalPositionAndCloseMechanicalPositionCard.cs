using Interfaces.Entities.Systems;
using Interfaces.Services;
using Types.Views;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateMechanicalPositionAndCloseMechanicalPositionCard
    {
        /// <summary>
        /// The new and old positions are held side by side. Neither is checked for null or compared
        /// to the other.
        /// </summary>
        private IMechanicalPosition _MechanicalPosition;

        private ISystemContext _SystemContext;

        private Types.General.UIBehaviour _Mode;

        private FrameType _FrameType;

        private IMechanicalPosition _OldMechanicalPosition;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateMechanicalPositionAndCloseMechanicalPositionCard() { }

        /// <summary>
        /// Current mechanical position to update
        /// </summary>
        public IMechanicalPosition MechanicalPosition
        {
            get => _MechanicalPosition;
            set => _MechanicalPosition = value;
        }

        /// <summary>
        /// Old mechanical position
        /// </summary>
        public IMechanicalPosition OldMechanicalPosition
        {
            get => _OldMechanicalPosition;
            set => _OldMechanicalPosition = value;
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
            get => _Mode;
            set => _Mode = value;
        }


        /// <summary>
        /// The FrameType requesting key card updation.
        /// </summary>
        /// <remarks>
        /// Type <see cref="Types.Views.FrameType"/>.
        /// </remarks>
        public FrameType FrameType
        {
            // FrameType is a value type, so leaving it unset gives its default member, not "none".
            get => _FrameType;
            set => _FrameType = value;
        }
    }
}
