/*
 * Defines a command that opens the clone card for the selected electronic product. The command is
 * enabled only when the selected item wraps an active electronic product, its list node is not one
 * of the excluded root, section or grouping types, and the user is authorized. The constructor
 * binds the two public methods into the delegates held by CmdBase. ExecuteMethod runs the same
 * check again before it resolves the class factory from the IoC container and hands the selection
 * to the electronic product actions.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using System.Windows.Input;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdCloneElectronicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdCloneElectronicProduct()
        {
            this._CanExecuteMethod = CanExecuteMethod;
            this._ExecuteMethod = ExecuteMethod;
        }
        #endregion

        #region "Public methods"
        /// <summary>
        /// Returns false as soon as one condition fails, so the order of the checks decides which
        /// property is read first.
        /// </summary>
        public bool CanExecuteMethod(object parameter)
        {
            CmdParamsCloneElectronicProduct Values = parameter as CmdParamsCloneElectronicProduct;

            // The null-conditional chain makes a null parameter, a parameter of another type, a
            // null selection, an item that is not an IElectronicProduct, and an inactive product
            // all give false. After this line Values and SelectedElectronicProduct are known to be
            // non-null.
            if ((Values?.SelectedElectronicProduct?.Item as IElectronicProduct)?.Active != true) return false;
            // SelectedElectronicProduct is cast to IElectronicProductListItem inside
            // NodeIsSelected, so it must implement that interface or an InvalidCastException is
            // thrown.
            if (NodeIsSelected(Values.SelectedElectronicProduct) == true) return false;
            if (Values.IsAuthorized == false) return false;

            return true;
        }

        public void ExecuteMethod(object parameter)
        {
            // The check is repeated because ICommand callers can invoke Execute without calling
            // CanExecute first. Once it passes, the hard cast below cannot fail.
            if (CanExecuteMethod(parameter) == false) return;

            CmdParamsCloneElectronicProduct Values = (CmdParamsCloneElectronicProduct)parameter;

            // Process command action
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().ElectronicProductActions.ShowCloneElectronicProductCard(Values.SelectedElectronicProduct);
        }
        #endregion

        #region "Private methods"
        /// <summary>
        /// Returns true for node types that group or label other nodes rather than stand for a
        /// product that can be cloned. Any type not listed here counts as a real product node.
        /// </summary>
        private bool NodeIsSelected(object item)
        {
            IElectronicProductListItem Item = (IElectronicProductListItem)item;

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
