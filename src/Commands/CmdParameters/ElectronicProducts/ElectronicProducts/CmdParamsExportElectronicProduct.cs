/*
 * Pairs the ExportOptionsElectronicProductType chosen for export with the list item to export.
 * Both are stored without checks; the options hold their type's default value and the item is null
 * until set.
 */
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsExportElectronicProduct
    {
        /// <summary>
        /// The options and the item are independent, so setting one never resets the other between
        /// exports that reuse an instance.
        /// </summary>
        private ExportOptionsElectronicProductType _ExportOptions;
        private IElectronicProductListItem _SelectedElectronicProduct;

        public ExportOptionsElectronicProductType ExportOptions
        {
            get
            {
                return _ExportOptions;
            }
            set
            {
                _ExportOptions = value;
            }
        }
        public IElectronicProductListItem SelectedElectronicProduct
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
