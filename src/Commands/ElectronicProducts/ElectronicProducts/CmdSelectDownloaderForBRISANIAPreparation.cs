using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using System;
using System.Windows.Input;
using Types.General;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Select a downloader to use to prepare a BRISANIA Go to be programmed with an ElectronicProducts.
    /// </summary>
    public class CmdSelectDownloaderForBRISANIAPreparation : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdSelectDownloaderForBRISANIAPreparation()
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
            // Without a parameter there is no mode to test, so the command stays disabled.
            if (parameter == null)
                return false;

            // Check if downloader is in a mode that can change.
            CmdParamsSelectDownloaderForCLIQPreparation cmdParameters = (CmdParamsSelectDownloaderForCLIQPreparation)parameter;
            // The downloader can be picked only in a mode other than normal view or edit view.
            if(cmdParameters.Mode == UIBehaviour.Normal_View || cmdParameters.Mode == UIBehaviour.Edit_View)
                return false;            

            // Any other UIBehaviour value allows the selection.
            return true;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter"></param>
        public void OnExecute(Object parameter)
        {
            // The checks are repeated because OnExecute may be called directly.
            if (!OnCanExecute(parameter))
                return;

            // The parameter supplies only the mode checked above; the downloader action takes no
            // arguments.
            CmdParamsSelectDownloaderForCLIQPreparation cmdParameters = (CmdParamsSelectDownloaderForCLIQPreparation)parameter;

            // Select downloader
            ActionManager.DownloadersActions.SelectDownloaderForCLIQPreparation();
        }

        #endregion
    }
}
