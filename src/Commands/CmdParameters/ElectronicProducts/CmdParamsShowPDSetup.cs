using Interfaces.Entities.ElectronicProducts;


namespace Commands.CmdParameters.ElectronicProducts
{
    /// <summary>
    /// Global command parameters
    /// </summary>
    public class CmdParamsShowPDSetup
    {
        /// <summary>
        /// An unset Mode reads as the enum's default member.
        /// </summary>
        private Types.General.UIBehaviour _Mode;

        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;

        /// <summary>
        /// Edit or Create mode
        /// </summary>
        public Types.General.UIBehaviour Mode
        {
            get => _Mode;
            set => _Mode = value;
        }

        /// <summary>
        /// Programming device options
        /// </summary>
        public IProgrammingDeviceOptions ProgrammingDeviceOptions
        {
            get => _ProgrammingDeviceOptions;
            set => _ProgrammingDeviceOptions = value;
        }
    }
}
