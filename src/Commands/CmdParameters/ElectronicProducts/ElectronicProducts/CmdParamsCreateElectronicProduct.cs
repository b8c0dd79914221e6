/*
 * Supplies the item type, selected item, UIBehaviour mode and current list item for creating an
 * electronic product. It uses auto-properties to implement
 * ICmdParamsElectronicProductListCreateElectronicProduct.
 */
using Interfaces.Commands;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using Optional;
using Types.ElectronicProducts.ElectronicProductList;
using Types.General;

namespace Commands.CmdParameters.ElectronicProducts.ElectronicProducts
{
    public class CmdParamsCreateElectronicProduct : AuthorizableCmdParams, ICmdParamsElectronicProductListCreateElectronicProduct
    {
        public ElectronicProductListItemType ItemType { get; set; }
        /// <summary>
        /// Typed as object, so a consumer must cast it to the type it expects.
        /// </summary>
        public object SelectedItem { get; set; }
        public UIBehaviour Mode { get; set; }
        public IElectronicProductListItem CurrentElectronicProductListItem { get; set; }
    }
}
