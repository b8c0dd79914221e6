/*
 * Command that writes one edited field of an installation. OnCanExecute requires a valid
 * parameter, a non-empty ID, a positive IDField, a non-null old value and a changed new value. It
 * compares booleans and strings by value and anything else by reference. OnExecute parses the ID
 * as a number and writes the field only when it matches the ID of the installation carried in
 * Entity.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using IoCContainer;
using Interfaces.Entities.Installation;
using Interfaces.Actions;
using Interfaces.Commands;
using Interfaces.Services.ApplicationContext;
using System.Windows.Input;
using Types.Services.Users.UserRights;

namespace Commands.Installations
{
    /// <summary>
    /// Defines the <see cref="CmdUpdateInstallationField" />
    /// </summary>
    public class CmdUpdateInstallationField : CmdBase, ICommand
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CmdUpdateInstallationField"/> class.
        /// </summary>
        public CmdUpdateInstallationField()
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

            if (cmdParameters.OldValue == null)
            {
                return false;
            }

            // When the new value is a bool, the old one is cast to bool, so an old value of
            // another type throws. A changed bool still reaches the else-if below, where values
            // that differ cannot be the same object, so the method returns true.
            if (cmdParameters.NewValue is bool newValue)
            {
                bool oldValue = (bool)cmdParameters.OldValue;

                if (newValue == oldValue)
                {
                    return false;
                }
            }

            // For strings the old value is cast to string, so a non-string old value throws. Equal
            // text returns false.
            if (cmdParameters.NewValue is string newText)
            {
                string oldText = (string)cmdParameters.OldValue;

                if (newText == oldText)
                {
                    return false;
                }
            }
            else if (cmdParameters.NewValue == cmdParameters.OldValue)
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

            // Substring(0) keeps the whole ID, so the ID must be just a number: "42" gives 42,
            // while a non-numeric ID throws a FormatException.
            int Id = int.Parse(cmdParameters.ID.Substring(0));

            // The write happens only when the parsed ID equals the entity's own ID; otherwise the
            // command does nothing.
            if (((IInstallation)cmdParameters.Entity).ID != Id)
            {
                return;
            }

            ActionManager.InstallationActions.SetInstallationField((IInstallation)cmdParameters.Entity, Id, cmdParameters.IDField, cmdParameters.OldValue, cmdParameters.NewValue);
        }
    }
}
