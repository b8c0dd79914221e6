/*
 * Carries the list items and the selected product for enabling or disabling an electronic product.
 * SelectedElectronicProduct is typed as object, so whoever reads it must cast it. Nothing here
 * checks that it belongs to List.
 */
using Interfaces.UI.ElectronicProducts.ElectronicProducts;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsEnableDisableElectronicProduct
    {
        private object _SelectedElectronicProduct;
        private IElectronicProductListItems _List;

        public IElectronicProductListItems List
        {
            get
            {
                return _List;
            }
            set
            {
                _List = value;
            }
        }
        public object SelectedElectronicProduct
        {
            get
            {
                return _SelectedElectronicProduct;
            }
            set
            {
                _SelectedElectronicProduct = value;
            }
        }
    }
}
