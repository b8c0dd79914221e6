/*
 * Holds a UIBehaviour mode and the BootloaderType chosen when selecting a bootloader during
 * preparation. Both are stored exactly as given and hold their types' default values until set.
 */
using Types.Entities.ElectronicProducts;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectBootloaderForCLIQPreparation
    {
        private UIBehaviour _Mode;
        private BootloaderType _BootloaderType;

        public UIBehaviour Mode
        {
            get
            {
                return _Mode;
            }
            set
            {
                _Mode = value;
            }
        }
        public BootloaderType BootloaderType
        {
            get
            {
                return _BootloaderType;
            }
            set
            {
                _BootloaderType = value;
            }
        }
    }
}
