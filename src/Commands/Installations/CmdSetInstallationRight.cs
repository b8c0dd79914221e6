/*
 * Command that changes one right of an installation when its field value changes. OnCanExecute
 * rejects a null parameter, an empty ID, a non-positive IDField and an unchanged string value.
 * OnExecute then passes the installation, the field ID cast to InstallationRightId, and the old
 * and new values to SetInstallationRightAsync.
 */
namespace Commands.Installations
{
    using Base;
    using CmdParameters.Fields;
    using Interfaces.Commands;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Defines the <see cref="CmdSetInstallationRight" />
    /// </summary>
    public class CmdSetInstallationRight : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdSetInstallationRight"/> class.
        /// </summary>
        public CmdSetInstallationRight()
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
            // The direct cast turns a null parameter into a null reference, which the next test
            // catches. A non-null object of another type throws.
            ICmdParamsUpdateEntityField cmdParameters = (CmdParamsUpdateEntityField)parameter;

            if (cmdParameters == null)
            {
                return false;
            }

            if (cmdParameters.ID == string.Empty)
            {
                return false;
            }

            if (cmdParameters.IDField <= 0)
            {
                return false;
            }

            // The values are compared only when both are strings. For other types, such as two
            // booleans, the command stays enabled even if the values match.
            if (cmdParameters.NewValue is string newValue && cmdParameters.OldValue is string oldValue && newValue.Equals(oldValue))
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

            int idField = cmdParameters.IDField;

            // The call is not awaited, so OnExecute returns before the right is set.
            ActionManager.InstallationActions.SetInstallationRightAsync((Interfaces.Entities.Installation.IInstallation)cmdParameters.Entity, (Types.InstallationRightId)idField, cmdParameters.OldValue, cmdParameters.NewValue);
        }
    }
}
