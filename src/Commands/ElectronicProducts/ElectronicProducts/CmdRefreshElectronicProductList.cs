using Commands.Base;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using System;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Refresh the list of ElectronicProducts.
    /// </summary>
    public class CmdRefreshElectronicProductList : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdRefreshElectronicProductList()
        {
            // Both delegates are handed to CmdBase, which runs them for ICommand.
            _CanExecuteMethod = new Predicate<Object>(CanExecuteMethod);
            _ExecuteMethod = new Action<Object>(ExecuteMethod);
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Check if can execute this command.
        /// </summary>
        /// <param name="parameter">Command parameter.</param>
        /// <returns>True if it can execute this parameter. False is otherwise.</returns>
        public Boolean CanExecuteMethod(Object parameter)
        {
            // Can always refresh.
            return true;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter"></param>
        public void ExecuteMethod(Object parameter)
        {
            // CanExecuteMethod always returns true, so this guard never stops the refresh.
            if (!CanExecuteMethod(parameter))
                return;

            // Send message to refresh the list of ElectronicProducts.
            CmdBase.ClassFactory.Managers.MessageManager().Send(new RefreshElectronicProductListMessage());
        }

        #endregion
    }
}
