/*
 * Applies a new language value to a user through the user actions. It runs only when the
 * field-update parameters carry an entity and old and new values that are not equal.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Commands;
using Interfaces.Entities.Installation;
using System.Windows.Input;

namespace Commands.UserList
{
    public class CmdChangeUserLanguageConfirmation : CmdBase, ICommand
    {
        #region CmdChangeUserLanguageConfirmation

        public CmdChangeUserLanguageConfirmation()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion CmdChangeUserLanguageConfirmation

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // The parameter is cast to the concrete CmdParamsUpdateEntityField and used through
            // its interface.
            ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

            // A null entity, new value or old value disables the command before the values are
            // compared.
            if (cmdParams.Entity == null)
                return false;

            if (cmdParams.NewValue == null)
                return false;

            if (cmdParams.OldValue == null)
                return false;

            if (cmdParams.NewValue == cmdParams.OldValue)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

            // The entity is cast to IUser, so these parameters must carry a user.
            ActionManager.UserActions.ChangeUserLanguage(cmdParams.NewValue, (IUser)cmdParams.Entity, cmdParams.IDField);
        }

        #endregion Methods
    }
}
