/*
 * Holds a BootloaderType in a BaseParameter. Unlike the dialog and electronic-information
 * parameters, its value can be replaced after construction through the public setter.
 */
using ParametersManager.Parameters.Base;
using Types.Entities.ElectronicProducts;

namespace ParametersManager.Parameters.ElectronicProducts.Bootloader
{
    public class BootloaderSelectionCardParameter : BaseParameter
    {
        private BootloaderType _BootloaderType;

        public BootloaderSelectionCardParameter(BootloaderType bootloaderType)
        {
            _BootloaderType = bootloaderType;
        }

        public BootloaderType BootloaderType
        {
            get { return _BootloaderType; }
            // Any value is accepted with no check, replacing the one given to the constructor.
            set { _BootloaderType = value; }
        }
    }
}
