/*
 * Defines a command that asks the product actions to try to preselect an electronic product. The
 * parameter must carry both a product and a preselection type other than None. Execute checks
 * again and then passes those two values, in type-then-product order, to
 * TryToPreselectElectronicProduct.
 */
using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities.ElectronicProducts;
using System.Windows.Input;
using Types.ElectronicProducts;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    public class CmdLaunchElectronicProductSelection : CmdBase, ICommandBase, ICommand
    {
        #region "Fields"
        private IClassFactory _ClassFactory;
        #endregion

        #region "Constructors"
        public CmdLaunchElectronicProductSelection(IClassFactory classFactory)
        {
            this._ClassFactory = classFactory;

            this._CanExecuteMethod = this.OnCanExecute;
            this._ExecuteMethod = this.OnExecute;
        }
        #endregion

        #region "Public methods"
        /// <summary>
        /// The soft cast with as means a parameter of the wrong type gives false instead of
        /// throwing. A preselection type of None also disables the command.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            if (parameter == null) return false;

            CmdParamsLaunchElectronicProductSelection Values = parameter as CmdParamsLaunchElectronicProductSelection;

            if (Values == null) return false;
            if (Values.ElectronicProduct == null) return false;
            if (Values.PreselectedElectronicProductType == PreselectedElectronicProductType.None) return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false) return;

            CmdParamsLaunchElectronicProductSelection Values = (CmdParamsLaunchElectronicProductSelection)parameter;

            // ElectronicProduct is only checked for null in OnCanExecute, so this cast throws
            // InvalidCastException if the value does not implement IElectronicProduct.
            IElectronicProduct ElectronicProduct = (IElectronicProduct)Values.ElectronicProduct;
            PreselectedElectronicProductType PreselectedElectronicProductType = Values.PreselectedElectronicProductType;

            // Process command action
            ActionManager.ElectronicProductActions.TryToPreselectElectronicProduct(PreselectedElectronicProductType, ElectronicProduct);
        }
        #endregion
    }
}
