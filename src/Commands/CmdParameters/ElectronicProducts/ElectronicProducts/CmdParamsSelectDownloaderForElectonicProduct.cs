/*
 * Holds Mode and AssignedMode, two independent UIBehaviour values, together with an ASICTypeSO,
 * for selecting a downloader for an electronic product. This selection is keyed by the ASIC type,
 * whereas the bootloader and firmware counterparts carry an ElectronicProductTypeSO.
 */
using OnlineSOs.Enumerations.ASIC;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectDownloaderForElectonicProduct
    {
        private UIBehaviour _Mode;
        private UIBehaviour _AssignedMode;
        private ASICTypeSO _ElectronicProductASICType;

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
        public UIBehaviour AssignedMode
        {
            get
            {
                return _AssignedMode;
            }
            set
            {
                _AssignedMode = value;
            }
        }
        public ASICTypeSO ElectronicProductASICType
        {
            get
            {
                return _ElectronicProductASICType;
            }
            set
            {
                _ElectronicProductASICType = value;
            }
        }
    }
}
