/*
 * Decides whether programming may start on a system's lockchart. It refuses during a save, asks
 * the user when changes are pending, and saves them on Yes.
 */
using System.Threading.Tasks;
using Interfaces.Dialogs;
using Interfaces.Services;
using Optional.Unsafe;
using Types.Dialogs;
using Types.Views;
using UIModel.MessageDialog;
using static Strings.StringHelper.StringGroups;

namespace Commands.Programming
{
    internal class LockchartUnsavedDataDialog
    {
        private readonly IMessageDialog _messageDialog;

        public LockchartUnsavedDataDialog(IMessageDialog messageDialog)
        {
            _messageDialog = messageDialog;
        }

        public async Task<bool> CanProgram(ISystemContext context)
        {
            var pendingChangesSaverOption = context.LockchartPendingChangesSaver;

            // With no saver, the Option stays empty and ValueOr(false) yields false for both
            // checks, so a context without a saver returns true.
            if (pendingChangesSaverOption.Map(changesSaver => changesSaver.IsSaving).ValueOr(false))
            {
                return false;
            }

            if (pendingChangesSaverOption.Map(changesSaver => changesSaver.HasChangesPending).ValueOr(false))
            {
                if (_messageDialog.ShowCustom(MessageDialogType.Default,
                        StringGroup_LockChart.UnsavedDataProgrammingConfirmation,
                        new MessageDialogButtonCollection(MessageDialogButtonType.Yes, MessageDialogButtonType.No)) !=
                    MessageDialogButtonType.Yes)
                {
                    return false;
                }

                // Reached only when the Option holds a saver. The result of PerformSave becomes
                // the answer, so a failed save stops programming.
                return await pendingChangesSaverOption.ValueOrFailure().PerformSave();
            }

            return true;
        }
    }
}
