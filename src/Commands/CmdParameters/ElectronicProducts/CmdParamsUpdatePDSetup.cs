using Interfaces.Entities.ElectronicProducts;

namespace Commands.CmdParameters.ElectronicProducts
{
    /// <summary>
    /// Command parameter
    /// </summary>
    public class CmdParamsUpdatePDSetup
    {
        /// <summary>
        /// Both values are independent and unchecked. An unset Mode takes the enum's default
        /// member.
        /// </summary>
        private Types.General.UIBehaviour _Mode;

        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;

        /// <summary>
        /// Constructor
        /// </summary>
        public CmdParamsUpdatePDSetup() { }

        /// <summary>
        /// Programming device options
        /// </summary>
        public IProgrammingDeviceOptions ProgrammingDeviceOptions
        {
            get => _ProgrammingDeviceOptions;
            set => _ProgrammingDeviceOptions = value;
        }

        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }
    }
}
