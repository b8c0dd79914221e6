/*
 * Command that saves one computer setup option when an edited field value changes. OnCanExecute
 * requires an entity and non-null old and new values that differ. OnExecute rechecks this, then
 * saves IDField with the new value for the computer whose ID the application context holds.
 */
namespace Commands.ComputerSettings
{
    using Base;
    using CmdParameters.Fields;
    using Interfaces.Commands;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// Defines the <see cref="CmdChangeComputerSettingConfirmation" />
    /// </summary>
    public class CmdChangeComputerSettingConfirmation : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdChangeComputerSettingConfirmation"/> class.
        /// </summary>
        public CmdChangeComputerSettingConfirmation()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        /// <summary>
        /// The OnCanExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        /// <returns>The <see cref="bool"/></returns>
        public bool OnCanExecute(object parameter)
        {
            ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            if (cmdParameters.Entity == null)
            {
                return false;
            }

            if (cmdParameters.NewValue == null)
            {
                return false;
            }

            if (cmdParameters.OldValue == null)
            {
                return false;
            }

            // Both values are non-null here. When they are equal there is nothing to save, and the
            // command stays disabled.
            if (cmdParameters.NewValue == cmdParameters.OldValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The OnExecute
        /// </summary>
        /// <param name="parameter">The parameter<see cref="object"/></param>
        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
            {
                return;
            }

            ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            // The entity is only tested for null above; the computer ID comes from
            // ApplicationContextService.Computer, not from the entity. The save is started without
            // being awaited, so OnExecute returns before it completes.
            ActionManager.SetupOptionsActions.SaveComputerSetupOptionsFieldAsync(ApplicationContextService.Computer.IDComputer, cmdParameters.IDField, cmdParameters.NewValue);
        }
    }
}
