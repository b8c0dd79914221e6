/*
 * Defines a command that opens the card of a single electronic product in a given mode. It is
 * enabled when at most one item is selected, a product is present, and the item type is not one of
 * the root, section, state or grouping types. Execute checks again, then resolves the action
 * manager through the IoC container and passes the typed product and the parameter's Mode to
 * ShowElectronicProductCard.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using System.Windows.Input;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdShowElectronicProductCard : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdShowElectronicProductCard()
        {
            this._CanExecuteMethod = OnCanExecute;
            this._ExecuteMethod = OnExecute;
        }
        #endregion

        #region "Public methods"
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null) return false;

            // A hard cast: a non-null parameter of another type throws InvalidCastException
            // instead of returning false.
            CmdParamsShowElectronicProductCard Values = (CmdParamsShowElectronicProductCard)parameter;

            // A null SelectedItems list is allowed and counts as a single selection. Only a count
            // above one disables the card, so a multi-selection never opens one item's card.
            if (Values.SelectedItems != null)
            {
                if (Values.SelectedItems.Count > 1) return false;
            }
            if (Values.ElectronicProduct == null) return false;
            // Unlike the clone and delete commands, the node type comes straight from the
            // parameter's ItemType instead of from casting the selected object.
            if (NodeIsSelected(Values.ItemType)) return false;
            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            CmdParamsShowElectronicProductCard Values = (CmdParamsShowElectronicProductCard)parameter;

            // Process command action
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().ElectronicProductActions.ShowElectronicProductCard(Values.GetItem<IElectronicProduct>(), Values.Mode);
        }
        #endregion

        #region "Private methods"
        /// <summary>
        /// Returns true for item types that group or label other nodes, so the card is shown only
        /// for nodes that stand for a product.
        /// </summary>
        private bool NodeIsSelected(ElectronicProductListItemType itemType)
        {
            if (itemType == ElectronicProductListItemType.StateSectionRoot) return true;
            if (itemType == ElectronicProductListItemType.SKA) return true;
            if (itemType == ElectronicProductListItemType.StateBlockedItem) return true;
            if (itemType == ElectronicProductListItemType.StateInactiveItem) return true;
            if (itemType == ElectronicProductListItemType.StateActiveItem) return true;
            if (itemType == ElectronicProductListItemType.NetCatalogSectionRoot) return true;
            if (itemType == ElectronicProductListItemType.CatalogSectionRoot) return true;
            if (itemType == ElectronicProductListItemType.ElectronicProductsRoot) return true;
            if (itemType == ElectronicProductListItemType.AnnualMasterYearItem) return true;
            if (itemType == ElectronicProductListItemType.MastersNetRoot) return true;
            if (itemType == ElectronicProductListItemType.AnnualMasterYearItem) return true;
            if (itemType == ElectronicProductListItemType.AnnualMastersRoot) return true;
            if (itemType == ElectronicProductListItemType.SystemCylinderRoot) return true;
            if (itemType == ElectronicProductListItemType.SmartkeyRoot) return true;
            if (itemType == ElectronicProductListItemType.SmartkeyName) return true;

            return false;
        }
        #endregion
    }
}
