using Commands.Base;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using ExceptionUtils;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Services;
using IoCContainer;
using MessagesManager.Messages.Dialogs;
using Microsoft.Win32;
using System;
using System.Windows.Input;
using Types.Views;
using Types.ElectronicProducts.ElectronicProductList;

namespace Commands.ElectronicProducts.ElectronicProducts
{
    /// <summary>
    /// Export the selected electronic product file to external file ".epf".
    /// </summary>
    public class CmdExportElectronicProduct : CmdBase, ICommand
    {
        #region Constructor

        /// <summary>
        /// Class constructor.
        /// </summary>
        public CmdExportElectronicProduct()
        {
            // Both delegates are handed to CmdBase, which runs them for ICommand; ExecuteMethod
            // also calls CanExecuteMethod itself, so direct calls get the same checks.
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
            // Without a parameter there is no export option or product to read, so the command
            // stays disabled.
            if (parameter == null)
                return false;

            // Check if electronic product has selected any options to export.
            if (((CmdParamsExportElectronicProduct)parameter).ExportOptions == ExportOptionsElectronicProductType.None)
            {
                // With no option picked the export file would hold nothing, so the command stays
                // disabled.
                return false;
            }

            // Check if is executing a job that is a multi steps command.
            if (JobManager.ExistJobByType(Types.General.JobType.SelectExternalElectronicProductFile))
                return false;          

            // Reached only with a parameter, at least one export option and no external-file
            // selection job running.
            return true;
        }

        /// <summary>
        /// Execute the command.
        /// </summary>
        /// <param name="parameter"></param>
        public void ExecuteMethod(Object parameter)
        {
            // The checks are repeated because ExecuteMethod may be called directly, not only
            // through ICommand.
            if (!CanExecuteMethod(parameter))
                return;

            CmdParamsExportElectronicProduct cmdParameters = (CmdParamsExportElectronicProduct)parameter;

            IActionManager actionMgr = IoC.Resolve<IClassFactory>().Managers.ActionManager();

            // The dialog runs before the view closes, so a cancelled or failed dialog leaves the
            // user on the products screen.
            String filePath = SelectFileToSaveExportedElectronicProducts();
            // An empty path means the user cancelled or the dialog threw; nothing is exported and
            // the view stays open.
            if (string.IsNullOrEmpty(filePath))
                return;

            // Change to main screen.
            MessageManager.Send(new CloseViewMessage(ViewType.ElectronicProducts));

            // Initialize export process.
            actionMgr.ElectronicProductActions.ExportElectronicProducts(filePath, cmdParameters.ExportOptions, cmdParameters.SelectedElectronicProduct);
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Returns the path chosen for the export file, or an empty string on cancel or on any
        /// exception.
        /// </summary>
        private String SelectFileToSaveExportedElectronicProducts()
        {
            try
            {
                SaveFileDialog dialog = new SaveFileDialog();

                IDefaultSelectionsService defaultSelections = ServiceManager.GetService<IDefaultSelectionsService>();

                // The last storage folder is used only if the selections service has one saved;
                // otherwise the dialog picks its own start folder.
                if (defaultSelections.ExistsPath("ElectronicProductsStorage"))
                {
                    dialog.InitialDirectory = defaultSelections.GetPath("ElectronicProductsStorage");
                }

                dialog.DefaultExt = "epf";
                dialog.Filter = "EPF files (.epf)|*.epf";
                // Default name carries today's date, for example "ElectronicProducts_20240131".
                dialog.FileName = "ElectronicProducts_" + DateTime.Now.ToString("yyyyMMdd");

                if (dialog.ShowDialog() == true)
                {
                    return dialog.FileName;
                }

                return "";
            }
            catch (Exception exception)
            {
                // The error is logged and shown here, and the empty return makes the caller end
                // quietly.
                GeneralExceptionUtilsFacade.LogException(exception);
                GeneralExceptionUtilsFacade.ShowExceptionMessage(exception);

                return "";
            }
        }

        #endregion
    }
}
