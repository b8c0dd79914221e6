/*
 * Defines a command that opens a blank card for a new electronic product. It is enabled for any
 * parameter of the right type whose IsAuthorized flag is set. On execute it needs a list item to
 * show the card against. When the parameter does not carry one, it takes the list item from the
 * selected multi-level item and stores it back on the parameter.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdCreateElectronicProduct : CmdBase, ICommand
    {
        #region "Constructors"
        public CmdCreateElectronicProduct()
        {
            this._CanExecuteMethod = OnCanExecute;
            this._ExecuteMethod = OnExecute;
        }
        #endregion

        #region "Public methods"
        public bool OnCanExecute(object parameter)
        {
            CmdParamsCreateElectronicProduct Values = parameter as CmdParamsCreateElectronicProduct;

            if (Values == null) return false;
            return Values.IsAuthorized;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            CmdParamsCreateElectronicProduct Values = (CmdParamsCreateElectronicProduct)parameter;

            IElectronicProductListItemMultiLevel ItemMultiLevel;
            // The list item is written back into the parameter object, so later executions with
            // the same parameter reuse it. SelectedItem must then be an
            // IElectronicProductListItemMultiLevel: another type throws InvalidCastException, and
            // null throws NullReferenceException on the next line.
            if (Values.CurrentElectronicProductListItem == null)
            {
                ItemMultiLevel = (IElectronicProductListItemMultiLevel)Values.SelectedItem;
                Values.CurrentElectronicProductListItem = ItemMultiLevel.ElectronicProductListItem;
            }

            ActionManager.ElectronicProductActions.ShowNewElectronicProductCard(Values.CurrentElectronicProductListItem);
        }
        #endregion
    }
}
