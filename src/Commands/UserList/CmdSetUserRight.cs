/*
 * Changes one user right or a group of rights for a user. The ID string carries the installation
 * and user ids separated by ';'. The rights tree node from the parameters is walked to collect the
 * rights to update. The collected list goes to SetUserRightAsync with the group's record version.
 * The list is a field cleared at the start of each execution and filled by the recursive walk, so
 * it holds only the current call's rights.
 */
using Commands.Base;
using Commands.CmdParameters.Fields;
using DataModel.Misc;
using Interfaces.Commands;
using Interfaces.Misc;
using Interfaces.Services.Users;
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Types.Entities.Users;

namespace Commands.UserList
{
    public class CmdSetUserRight : CmdBase, ICommand
    {
        #region Fields

        /// <summary>
        /// Shared between OnExecute and the recursive GetListOfUserRightsChanged; every level of
        /// recursion appends to this same list.
        /// </summary>
        List<IUserRightToUpdate> _UserRightsToChange;

        #endregion Fields

        #region CmdSetUserRight

        public CmdSetUserRight()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;

            _UserRightsToChange = new List<IUserRightToUpdate>();
        }

        #endregion CmdSetUserRight

        #region Methods

        public bool OnCanExecute(object parameter)
        {
            ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

            if (cmdParams == null)
                return false;

            // An empty ID, a non-positive field id or an unchanged value disables the command.
            // Both values are unboxed as bool, so they must hold booleans.
            if (cmdParams.ID == string.Empty)
                return false;

            if (cmdParams.IDField <= 0)
                return false;

            if ((bool)cmdParams.NewValue == (bool)cmdParams.OldValue)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            // The list is cleared before the guard, so a refused execution also leaves it empty.
            _UserRightsToChange.Clear();

            if (!OnCanExecute(parameter))
                return;

            ICmdParamsUpdateEntityField cmdParams = (CmdParamsUpdateEntityField)parameter;

            // For ID "12;345" the separator is at index 2. The first part parses to 12, and the 6
            // - 3 = 3 characters after the separator parse to 345.
            int idUnderscore = cmdParams.ID.IndexOf(";");

            int idInstallation = int.Parse(cmdParams.ID.Substring(0, idUnderscore));
            int idUser = int.Parse(cmdParams.ID.Substring(idUnderscore + 1, cmdParams.ID.Length - (idUnderscore + 1)));

            GetListOfUserRightsChanged(cmdParams.UserRightItemGroup, (bool)cmdParams.NewValue);

            ActionManager.UserActions.SetUserRightAsync(idInstallation, idUser, UserType.User, cmdParams.UserRightItemGroup.CmdParamSetUserRight.RecordVersion, _UserRightsToChange);
        }

        private void GetListOfUserRightsChanged(IUserRightTreeViewItem groupUserRights, bool newValue)
        {
            // A node with a null or empty child list is a single right and is added whatever its
            // previous state.
            if (groupUserRights.Children == null)
            {
                _UserRightsToChange.Add(new UserRightToUpdate(groupUserRights.IDUserRight, newValue));
                return;
            }
            else if (groupUserRights.Children.Count < 1)
            {
                _UserRightsToChange.Add(new UserRightToUpdate(groupUserRights.IDUserRight, newValue));
                return;
            }
            else
            {
                for (int iChild = 0; iChild < groupUserRights.Children.Count; iChild++)
                {
                    // Children with their own children are walked recursively. Leaves are added
                    // only when their previous checked state differs from the new value, so a leaf
                    // that already had the new value is skipped.
                    if (groupUserRights.Children[iChild].Children.Count > 0)
                    {
                        GetListOfUserRightsChanged(groupUserRights.Children[iChild], newValue);
                    }
                    else
                    {
                        if (groupUserRights.Children[iChild].WasCheckedPrev != newValue)
                            _UserRightsToChange.Add(new UserRightToUpdate(groupUserRights.Children[iChild].IDUserRight, newValue));
                    }
                }
            }
        }

        #endregion Methods
    }
}
