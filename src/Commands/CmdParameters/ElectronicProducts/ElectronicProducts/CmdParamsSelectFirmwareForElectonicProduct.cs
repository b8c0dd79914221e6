/*
 * Holds Mode and AssignedMode, two independent UIBehaviour values, with the
 * ElectronicProductTypeSO, for selecting firmware for an electronic product. It mirrors the
 * bootloader counterpart field for field. The setters store values unchecked, and nothing relates
 * the two modes.
 */
using OnlineSOs.Enumerations.CLIQ.ElectronicProducts;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsSelectFirmwareForElectonicProduct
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
