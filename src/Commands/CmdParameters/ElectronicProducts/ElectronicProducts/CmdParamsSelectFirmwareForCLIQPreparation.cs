/*
 * Holds a UIBehaviour mode and the FirmwareType chosen when selecting firmware during preparation.
 * Both are stored exactly as given and hold their types' default values until set.
 */
using Types.ElectronicProducts.Firmwares;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectFirmwareForCLIQPreparation
    {
        private UIBehaviour _Mode;
        private FirmwareType _FirmwareType;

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
        public FirmwareType FirmwareType
        {
            get
            {
                return _FirmwareType;
            }
            set
            {
                _FirmwareType = value;
            }
        }
    }
}
