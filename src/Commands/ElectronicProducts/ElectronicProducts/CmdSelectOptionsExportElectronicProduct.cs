using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using System;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Select the options for export the ElectronicProducts.
    /// </summary>
    public class CmdSelectOptionsExportElectronicProduct : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdSelectOptionsExportElectronicProduct()
        {
            // Both delegates are handed to CmdBase, which runs them for ICommand.
            _CanExecuteMethod = new Predicate<Object>(OnCanExecute);
            _ExecuteMethod = new Action<Object>(OnExecute);
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Check if can execute this command.
        /// </summary>
        /// <param name="parameter">Command parameter.</param>
        /// <returns>True if it can execute this parameter. False is otherwise.</returns>
        public Boolean OnCanExecute(Object parameter)
        {
            // Needs to be authorized to execute the command.
            return (parameter as CmdParamsSelectOptionsExportElectronicProduct)?.IsAuthorized ?? false;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter"></param>
        public void OnExecute(Object parameter)
        {
            // The authorization check is repeated because OnExecute may be called directly.
            if (!OnCanExecute(parameter))
                return;

            // The selected product is passed on so the options view opens for that product.
            CmdParamsSelectOptionsExportElectronicProduct cmdParameters = (CmdParamsSelectOptionsExportElectronicProduct)parameter;

            // Show select options export ElectronicProducts
            ActionManager.ElectronicProductActions.ShowSelectOptionsElectronicProducts(cmdParameters.SelectedElectronicProduct);
        }

        #endregion
    }
}
