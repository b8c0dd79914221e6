/*
 * Holds one pre-selected IElectronicProduct per product slot, seven slots in all, together with a
 * UIBehaviour Mode, for saving pre-selected electronic products. Each slot is an independent
 * property with its own backing field, so any subset may be null. Nothing here checks that a
 * product suits its slot.
 */
using Interfaces.Entities.ElectronicProducts;
using Types.General;

namespace Commands.CmdParameters.AdminTool
{
    public class CmdParamsSavePreSelectedElectronicProducts
    {
        /// <summary>
        /// All seven slot fields are null until set. The setters accept any IElectronicProduct,
        /// including one placed in a slot meant for another kind or the same instance in several
        /// slots.
        /// </summary>
        private IElectronicProduct _AAKeyElectronicProduct;
        private IElectronicProduct _CLIQGo_KeyElectronicProduct;
        private IElectronicProduct _CLIQGo_CylinderElectronicProduct;
        private IElectronicProduct _CKeyElectronicProduct;
        private IElectronicProduct _DynamicKeyElectronicProduct;
        private IElectronicProduct _NormalKeyElectronicProduct;
        private IElectronicProduct _CylinderElectronicProduct;
        /// <summary>
        /// Mode is passed along with the slots and holds its type's default value until a caller
        /// sets it.
        /// </summary>
        private UIBehaviour _Mode;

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
        public IElectronicProduct AAKeyElectronicProduct
        {
            get
            {
                return _AAKeyElectronicProduct;
            }
            set
            {
                _AAKeyElectronicProduct = value;
            }
        }
        /// <summary>
        /// The two slot properties with an underscore in their names keep that exact spelling, so
        /// any code that refers to them by name must match it.
        /// </summary>
        public IElectronicProduct CLIQGo_KeyElectronicProduct
        {
            get
            {
                return _CLIQGo_KeyElectronicProduct;
            }
            set
            {
                _CLIQGo_KeyElectronicProduct = value;
            }
        }
        public IElectronicProduct CLIQGo_CylinderElectronicProduct
        {
            get
            {
                return _CLIQGo_CylinderElectronicProduct;
            }
            set
            {
                _CLIQGo_CylinderElectronicProduct = value;
            }
        }
        public IElectronicProduct CKeyElectronicProduct
        {
            get
            {
                return _CKeyElectronicProduct;
            }
            set
            {
                _CKeyElectronicProduct = value;
            }
        }
        public IElectronicProduct DynamicKeyElectronicProduct
        {
            get
            {
                return _DynamicKeyElectronicProduct;
            }
            set
            {
                _DynamicKeyElectronicProduct = value;
            }
        }
        public IElectronicProduct NormalKeyElectronicProduct
        {
            get
            {
                return _NormalKeyElectronicProduct;
            }
            set
            {
                _NormalKeyElectronicProduct = value;
            }
        }
        public IElectronicProduct CylinderElectronicProduct
        {
            get
            {
                return _CylinderElectronicProduct;
            }
            set
            {
                _CylinderElectronicProduct = value;
            }
        }
    }
}
