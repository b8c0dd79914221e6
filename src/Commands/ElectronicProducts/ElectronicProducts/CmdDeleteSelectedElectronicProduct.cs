/*
 * Defines a command that deletes the selected electronic product from the list. It is enabled when
 * a selection exists, the node is not one of the root or catalog-section types, and the user is
 * authorized. Execute checks again, then resolves the action manager through the IoC container and
 * passes the selection's list item to the list actions' delete call.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using System.Windows.Input;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdDeleteSelectedElectronicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdDeleteSelectedElectronicProduct()
        {
            this._CanExecuteMethod = CanExecuteMethod;
            this._ExecuteMethod = ExecuteMethod;
        }
        #endregion

        #region "Public methods"
        public bool CanExecuteMethod(object parameter)
        {
            // A null parameter gives false. A non-null parameter of another type throws
            // InvalidCastException at the hard cast below, so Values is never null after that
            // line.
            if (parameter == null) return false;
            CmdParamsDeleteSelectedElectronicProduct Values = (CmdParamsDeleteSelectedElectronicProduct)parameter;

            if (Values == null) return false;
            if (Values.SelectedElectronicProduct == null) return false;
            // Only the wrapped ElectronicProductListItem is tested, not the multi-level wrapper.
            if (NodeIsSelected(Values.SelectedElectronicProduct.ElectronicProductListItem) == true) return false;

            if (Values.IsAuthorized == false) return false;

            return true;
        }

        public void ExecuteMethod(object parameter)
        {
            if (CanExecuteMethod(parameter) == false) return;

            CmdParamsDeleteSelectedElectronicProduct Values = (CmdParamsDeleteSelectedElectronicProduct)parameter;

            // Process command action
            IoCContainer.IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().ElectronicProductListActions.DeleteSelectedElectronicProductsAsync(Values.SelectedElectronicProduct.ElectronicProductListItem);
        }
        #endregion

        #region "Private methods"
        /// <summary>
        /// The exclusion list here is shorter than in the clone and card commands. State sections,
        /// SKA items, annual master year items and smartkey name items can be deleted.
        /// </summary>
        private bool NodeIsSelected(object item)
        {
            // Globals
            IElectronicProductListItem Item;

            Item = (IElectronicProductListItem)item;

            // Instances
            if (Item.ItemType == ElectronicProductListItemType.ElectronicProductsRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.MastersNetRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.AnnualMastersRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.SystemCylinderRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.SmartkeyRoot) return true;

            // End instances
            if (Item.ItemType == ElectronicProductListItemType.CatalogSectionRoot) return true;
            if (Item.ItemType == ElectronicProductListItemType.NetCatalogSectionRoot) return true;

            return false;
        }
        #endregion
    }
}
