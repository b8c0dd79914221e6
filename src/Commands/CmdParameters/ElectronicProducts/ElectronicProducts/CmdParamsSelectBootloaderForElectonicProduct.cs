/*
 * Holds two UIBehaviour values, Mode and AssignedMode, plus an ElectronicProductTypeSO, for
 * selecting a bootloader for an electronic product. Mode and AssignedMode have separate fields, so
 * a caller can set them differently. Nothing here relates them to each other or to the product
 * type.
 */
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectBootloaderForElectonicProduct
    {
        private UIBehaviour _Mode;
        private UIBehaviour _AssignedMode;
        private ElectronicProductTypeSO _ElectronicProductType;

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
        public ElectronicProductTypeSO ElectronicProductType
        {
            get
            {
                return _ElectronicProductType;
            }
            set
            {
                _ElectronicProductType = value;
            }
        }
    }
}
