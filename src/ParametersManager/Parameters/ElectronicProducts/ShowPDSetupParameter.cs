/*
 * Pairs a UI behaviour mode with the programming device options for a PD setup view. Both values
 * are read-only after construction.
 */
namespace ParametersManager.Parameters.ElectronicProducts
{
    using ParametersManager.Parameters.Base;
    using Types.General;
    using Interfaces.Entities.ElectronicProducts;

    public class ShowPDSetupParameter: BaseParameter
    {
        private UIBehaviour _Mode;
        /// <summary>
        /// The options object is held by reference, so any edits the view makes reach the caller's
        /// instance.
        /// </summary>
        private IProgrammingDeviceOptions _ProgrammingDeviceOptions;

        public ShowPDSetupParameter(UIBehaviour mode, IProgrammingDeviceOptions programmingDeviceOptions)
        {
            _Mode = mode;
            _ProgrammingDeviceOptions = programmingDeviceOptions;
        }

        public UIBehaviour Mode => _Mode;

        public IProgrammingDeviceOptions ProgrammingDeviceOptions => _ProgrammingDeviceOptions;
    }
}
