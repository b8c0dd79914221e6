/*
 * Checks a request to move systems from one reseller to another and, if it passes, gives the two
 * reseller numbers, the transfer-all flag and both system lists to the systems actions. The
 * constructor puts OnCanExecute and OnExecute into the base command's two delegate fields.
 * OnExecute runs the same check again before it acts, so a direct call that skips the can-execute
 * step is still guarded.
 */
using Commands.Base;
using Commands.CmdParameters.Resellers;
using Interfaces.ClassFactory;
using System;
using Types.Entities.Systems;
using Types.Services.Users.UserRights;
using Utilities;

namespace Commands.Reseller
{
    public class CmdAssignSystemsToReseller : CmdBase
    {
        public CmdAssignSystemsToReseller()
        {
            _CanExecuteMethod = OnCanExecute;
            _ExecuteMethod = OnExecute;
        }

        #region Commands
        /// <summary>
        /// The cast comes before the null test, so a null parameter reaches that test and returns
        /// false. A non-null parameter of another type throws InvalidCastException.
        /// </summary>
        public bool OnCanExecute(object parameter)
        {
            // --> Warning: This function must not directly execute any code

            var cmdParams = (CmdParamsAssignSystemsToReseller)parameter;

            if (cmdParams == null)
                return false;

            // Both reseller numbers must be positive. Zero and negative values are refused.
            if (cmdParams.FromReseller <= 0)
                return false;

            if (cmdParams.ToReseller <= 0)
                return false;

            // A full transfer does not need the lists, so this returns before they are checked.
            // For example, FromReseller 5, ToReseller 7 and TransferAllSystem true passes even
            // when both lists are null.
            if (cmdParams.TransferAllSystem)
                return true;

            // A partial transfer needs both lists to be non-null and to hold at least one item.
            // Their lengths are not compared with each other.
            if (cmdParams.SystemsID == null)
                return false;
            if (cmdParams.SystemsCYMENEX == null)
                return false;
            if (cmdParams.SystemsID.Count <= 0)
                return false;
            if (cmdParams.SystemsCYMENEX.Count <= 0)
                return false;

            return true;
        }

        public void OnExecute(object parameter)
        {
            if (OnCanExecute(parameter) == false)
                return;

            var cmdParams = (CmdParamsAssignSystemsToReseller)parameter;

            // Both lists are passed even for a full transfer, where they may be null. Nothing
            // returned by this call is awaited or kept here.
            ActionManager.SystemsActions.TransferSystemToSelectedResellerAsync(cmdParams.FromReseller, cmdParams.ToReseller, cmdParams.TransferAllSystem, cmdParams.SystemsID, cmdParams.SystemsCYMENEX);
        }

        #endregion
    }
}
