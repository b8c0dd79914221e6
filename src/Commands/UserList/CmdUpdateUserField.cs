/*
 * Writes one changed field of a user through SetUserField, taking the installation and user ids
 * from an ID string of the form installation;user. The write is skipped when the entity belongs to
 * that installation but is a different user.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using Interfaces.Commands;
using Interfaces.Entities.Installation;
using System;
using System.Windows.Input;

namespace Commands.UserList
{
    public class CmdUpdateUserField : CmdBase, ICommand
    {
        #region Constructors

        public CmdUpdateUserField()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #endregion Constructors

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            // A null parameter stays null through the cast, and the next check turns it into a
            // disabled command.
            ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

            if (cmdParams == null)
                return false;

            if (cmdParams.ID == string.Empty)
                return false;

            if (cmdParams.IDField <= 0)
                return false;

            // Booleans and strings are compared by value, so old "abc" and new "abc" disable the
            // command. Other types are compared with == on the object values.
            if (cmdParams.NewValue is bool)
            {
                bool newValue = (bool)cmdParams.NewValue;
                // When NewValue is a bool, OldValue is cast to bool as well, so both must hold
                // booleans.
                bool oldvalue = (bool)cmdParams.OldValue;

                if (newValue == oldvalue)
                    return false;
            }
            else if (cmdParams.NewValue is string)
            {
                string newValue = (string)cmdParams.NewValue;
                string oldvalue = (string)cmdParams.OldValue;

                if (newValue == oldvalue)
                    return false;
            }
            else if (cmdParams.NewValue == cmdParams.OldValue)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (!OnCanExecute(parameter))
                return;

            ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

            // For ID "3;42" the separator is at index 1. The installation parses to 3, and the 4 -
            // 2 = 2 characters after the separator parse to user 42.
            int idUnderscore = cmdParams.ID.IndexOf(";");

            int idInstallation = int.Parse(cmdParams.ID.Substring(0, idUnderscore));
            int idUser = int.Parse(cmdParams.ID.Substring(idUnderscore + 1, cmdParams.ID.Length - (idUnderscore + 1)));

            // An entity from the parsed installation with a different user id is left unchanged.
            // An entity from another installation still proceeds.
            if (((IUser)cmdParams.Entity).Installation.ID == idInstallation && ((IUser)cmdParams.Entity).ID != idUser)
                return;

            ActionManager.UserActions.SetUserField((IUser)cmdParams.Entity, idInstallation, idUser, cmdParams.IDField, cmdParams.OldValue, cmdParams.NewValue);
        }

        #endregion Methods
    }
}
