/*
 * Asks the user, through the injected message dialog, what to do about unsaved lock chart data. It
 * shows a question-type dialog with Yes, No and Cancel buttons and returns whichever button type
 * the dialog reports.
 */
using Interfaces.Dialogs;
using Types.Dialogs;
using UIModel.MessageDialog;
using Types.Views;

namespace ViewModels.Lockchart
{
    public class UnsavedLockchartChangesDialog : IUnsavedLockchartChangesDialog
    {
        private readonly IMessageDialog _messageDialog;

        public UnsavedLockchartChangesDialog(IMessageDialog messageDialog)
        {
            _messageDialog = messageDialog;
        }

        public MessageDialogButtonType GetUserChoice()
        {
            string message = Strings.StringHelper.StringGroups.StringGroup_LockChart.UnsavedDataConfirmation;
            MessageDialogButtonCollection buttonsTypes = new MessageDialogButtonCollection(
                MessageDialogButtonType.Yes,
                MessageDialogButtonType.No,
                MessageDialogButtonType.Cancel);

            // The chosen button type is returned unchanged, so the caller decides what Yes, No and
            // Cancel lead to.
            return _messageDialog.ShowCustom(MessageDialogType.Question, message, buttonsTypes);
        }
    }
}
