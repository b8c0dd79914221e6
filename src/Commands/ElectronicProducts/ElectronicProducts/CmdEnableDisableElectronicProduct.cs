/*
 * Defines a command bound to the enable or disable action for an electronic product.
 * CanExecuteMethod enables it whenever a parameter of the expected type carries a selected
 * product. ExecuteMethod ignores the parameter and shows a message dialog with a text from the
 * message dialog string group.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using static Strings.StringHelper.StringGroups;
using System.Windows.Input;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdEnableDisableElectronicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdEnableDisableElectronicProduct()
        {
            this._CanExecuteMethod = CanExecuteMethod;
            this._ExecuteMethod = ExecuteMethod;
        }
        #endregion

        #region "Public methods"
        /// <summary>
        /// Unlike the other product commands, this check tests neither authorization nor the node
        /// type, so any non-null selection enables the command.
        /// </summary>
        public bool CanExecuteMethod(object parameter)
        {
            if (parameter == null) return false;
            // A hard cast, so a non-null parameter of another type throws InvalidCastException
            // instead of returning false. The null test on the next line cannot be hit.
            CmdParamsEnableDisableElectronicProduct Values = (CmdParamsEnableDisableElectronicProduct)parameter;

            if (Values == null) return false;
            if (Values.SelectedElectronicProduct == null) return false;

            return true;
        }

        public void ExecuteMethod(object parameter)
        {
            MessageDialog.ShowUnderConstruction(StringGroup_MessageDialog.MessageDialogUnderConstruction);
        }
        #endregion

        #region "Private methods"
        private bool NodeIsSelected(object item)
        {
            IElectronicProductListItem Item;

            Item = (IElectronicProductListItem)item;

            // Instances
            if (Item.ItemType == ElectronicProductListItemType.StateSectionRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.SKA) return true;
            if (Item.ItemType == ElectronicProductListItemType.StateBlockedItem) return true;
            if (Item.ItemType == ElectronicProductListItemType.StateInactiveItem) return true;
            if (Item.ItemType == ElectronicProductListItemType.StateActiveItem) return true;
            if (Item.ItemType == ElectronicProductListItemType.NetCatalogSectionRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.CatalogSectionRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.ElectronicProductsRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.AnnualMasterYearItem) return true;
            if (Item.ItemType == ElectronicProductListItemType.MastersNetRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.AnnualMasterYearItem) return true;
            if (Item.ItemType == ElectronicProductListItemType.AnnualMastersRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.SystemCylinderRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.SmartkeyRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.SmartkeyName) return true;

            return false;
        }
        #endregion
    }
}
