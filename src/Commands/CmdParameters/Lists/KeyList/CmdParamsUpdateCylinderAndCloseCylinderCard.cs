using Interfaces.Entities.Systems.Cylinders;
using Interfaces.Services;
using Types.Views;

namespace Commands.CmdParameters.Lists.KeyList
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdateCylinderAndCloseCylinderCard
    {
        /// <summary>
        /// Cylinder and Source are two separate references. Setting one never touches the other.
        /// </summary>
        private ICylinder _Cylinder;
        private ICylinder _Source;
        private ISystemContext _SystemContext;
        private FrameType _FrameType;
        private Types.General.UIBehaviour _Mode;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdateCylinderAndCloseCylinderCard() { }

        /// <summary>
        /// Current cylinder to update
        /// </summary>
        public ICylinder Cylinder
        {
            get => _Cylinder;
            set => _Cylinder = value;
        }

        /// <summary>
        /// Updated cylinder
        /// </summary>
        public ICylinder Source
        {
            get => _Source;
            set => _Source = value;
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
        /// The FrameType requesting cylinder card updation.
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
