using Interfaces.Entities.Systems;
using Interfaces.Services;
using Types.Views;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateElecKeyAndCloseCard
    {
        /// <summary>
        /// The key being edited and its source are kept as two separate references. This class
        /// neither copies nor compares them.
        /// </summary>
        private IElectronicKey _ElectronicKey;
        private IElectronicKey _ElectronicKeySource;
        private ISystemContext _SystemContext;
        private FrameType _FrameType;
        private Types.General.UIBehaviour _Mode;

        /// <summary>
        /// Current electronic key to update
        /// </summary>
        public IElectronicKey ElectronicKey
        {
            get => _ElectronicKey;
            set => _ElectronicKey = value;
        }

        /// <summary>
        /// Updated electronic key
        /// </summary>
        public IElectronicKey ElectronicKeySource
        {
            get => _ElectronicKeySource;
            set => _ElectronicKeySource = value;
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
        /// The FrameType requesting key card updation.
        /// </summary>
        /// <remarks>
        /// Type <see cref="Types.Views.FrameType"/>.
        /// </remarks>
        public FrameType FrameType
        {
            get => _FrameType;
            set => _FrameType = value;
        }

        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            // An unset Mode reads as the enum's default member.
            get => _Mode;
            set => _Mode = value;
        }

    }
}
