/*
 * Pairs the IElectronicProduct to update or create with a UIBehaviour mode. The explicit empty
 * constructor leaves the product null and the mode at its default value, and both properties store
 * values as given.
 */
using Interfaces.Entities.ElectronicProducts;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsUpdateOrCreateElectronicProduct
    {
        private IElectronicProduct _ElectronicProduct;
        private UIBehaviour _Mode;

        public CmdParamsUpdateOrCreateElectronicProduct()
        {
        }

        public IElectronicProduct ElectronicProduct
        {
            get
            {
                return _ElectronicProduct;
            }
            set
            {
                _ElectronicProduct = value;
            }
        }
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
    }
}
