/*
 * Passes the electronic product list item chosen for export on to the code that handles the
 * export.
 */
using ParametersManager.Parameters.Base;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;

namespace Parameters.ElectronicProducts.ElectronicProducts
{
    public class SelectedElectronicProductToExportParameter : BaseParameter
    {
        #region Fields

        IElectronicProductListItem _SelectedElectronicProduct;

        #endregion

        #region Constructors

        public SelectedElectronicProductToExportParameter(IElectronicProductListItem selectedElectronicProduct)
        {
            _SelectedElectronicProduct = selectedElectronicProduct;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Unlike most parameters here, SelectedElectronicProduct has a setter, so a receiver can
        /// replace the item after construction, and later readers of the same parameter object see
        /// the new value.
        /// </summary>
        public IElectronicProductListItem SelectedElectronicProduct { get { return _SelectedElectronicProduct; } set { _SelectedElectronicProduct = value; } }
        #endregion
    }
}
