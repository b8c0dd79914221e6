using System;
using System.Threading.Tasks;
using Commands.Base;
using Commands.CmdParameters.AdminTool;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using IoCContainer;
using Types.ElectronicProducts;
using Types.General;

namespace Commands.AdminTool
{
    /// <summary>
    /// Pre-selected electronic products saving command. No operation saves them all at once: each
    /// product that differs from the one stored is set by itself, under the record version of the
    /// products as the server holds them then.
    /// </summary>
    public class CmdSavePreSelectedElectronicProducts : CmdBase
    {
        #region Constructor
        /// <summary>
        /// Create a new instance of CmdSavePreSelectedElectronicProducts command.
        /// </summary>
        public CmdSavePreSelectedElectronicProducts()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteTaskMethod = OnExecute;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Evaluates if the command can be executed.
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns>Returns true if the command can be executed, otherwise false.</returns>
        private bool OnCanExecute(object parameter)
        {
            // A null parameter disables the command rather than throwing.
            if (parameter == null)
                return false;

            // The cast throws for any type other than CmdParamsSavePreSelectedElectronicProducts.
            CmdParamsSavePreSelectedElectronicProducts cmdParameters = (CmdParamsSavePreSelectedElectronicProducts)parameter;
            // Saving is blocked in the read-only Preview and Get modes.
            if (cmdParameters.Mode == UIBehaviour.Preview || cmdParameters.Mode == UIBehaviour.Get)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Executes the pre-selected electronic products saving process.
        /// </summary>
        /// <param name="parameter">Expected parameter type is CmdParamsSavePreSelectedElectronicProducts.</param>
        private async Task OnExecute(object parameter)
        {
            // The guard is repeated so a direct Execute call cannot bypass the mode check.
            if (!OnCanExecute(parameter))
                return;

            CmdParamsSavePreSelectedElectronicProducts cmdParameters = (CmdParamsSavePreSelectedElectronicProducts)parameter;

            var choices = new (PreselectedElectronicProductType Type, IElectronicProduct Product, Func<IConfigurationDataPreselectedElectronicProducts, int> StoredID)[]
            {
                (PreselectedElectronicProductType.AAKey, cmdParameters.AAKeyElectronicProduct, stored => stored.AAKeyElectronicProductID),
                (PreselectedElectronicProductType.CLIQGoKey, cmdParameters.CLIQGo_KeyElectronicProduct, stored => stored.CLIQGo_KeyElectronicProductID),
                (PreselectedElectronicProductType.CLIQGoCylinder, cmdParameters.CLIQGo_CylinderElectronicProduct, stored => stored.CLIQGo_CylinderElectronicProductID),
                (PreselectedElectronicProductType.CKey, cmdParameters.CKeyElectronicProduct, stored => stored.CKeyElectronicProductID),
                (PreselectedElectronicProductType.DynamicKey, cmdParameters.DynamicKeyElectronicProduct, stored => stored.DynamicKeyElectronicProductID),
                (PreselectedElectronicProductType.NormalKey, cmdParameters.NormalKeyElectronicProduct, stored => stored.NormalKeyElectronicProductID),
                (PreselectedElectronicProductType.NormalCylinder, cmdParameters.CylinderElectronicProduct, stored => stored.CylinderElectronicProductID),
            };
            IConfigurationService configuration = ServiceManager.GetService<IConfigurationService>();
            IConfigurationDataPreselectedElectronicProducts stored = await configuration.GetConfigurationDataPreselectedElectronicProductsAsync();
            foreach (var choice in choices)
            {
                // A kind with no product in the card keeps the one stored.
                if (choice.Product == null || choice.Product.ID == choice.StoredID(stored))
                    continue;

                IElectronicProduct storedProduct = ClassFactory.Entities.GenerateEntity<IElectronicProduct>();
                storedProduct.ID = choice.StoredID(stored);
                await ActionManager.CustomizationActions.SetPreSelectedElectronicProductsAsync(stored.RecordVersion, (int)choice.Type, storedProduct, choice.Product);
                stored = await configuration.GetConfigurationDataPreselectedElectronicProductsAsync();
            }
        }
        #endregion
    }
}
