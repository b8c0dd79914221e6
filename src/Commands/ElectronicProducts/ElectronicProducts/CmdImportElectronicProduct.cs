using Commands.Base;
using Commands.CmdParameters;
using IoCContainer;
using System;
using System.Windows.Input;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Imports the ElectronicProducts from external files to be used in BRISANIA Web Manager.
    /// </summary>
    public class CmdImportElectronicProduct : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdImportElectronicProduct()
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
            // Need to be authorized to execute this command.
            return (parameter as AuthorizableCmdParams)?.IsAuthorized ?? false;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter"></param>
        public void ExecuteMethod(Object parameter)
        {
            // The authorization check is repeated here because ExecuteMethod may be called
            // directly.
            if (!CanExecuteMethod(parameter))
                return;

            // Start import process
            IoC.Resolve<Interfaces.ClassFactory.IClassFactory>().Managers.ActionManager().ElectronicProductActions.ImportElectronicProducts();
        }

        #endregion
    }
}
