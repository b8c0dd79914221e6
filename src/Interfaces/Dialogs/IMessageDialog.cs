/*
 * Each method takes the message text and returns a MessageDialogButtonType. The method name fixes
 * the dialog kind and the button set, except for ShowCustom, which takes both as parameters.
 */
using Interfaces.UI.MessageDialog;
using Types.Dialogs;
using Types.Views;

namespace Interfaces.Dialogs
{
    public interface IMessageDialog
    {
        MessageDialogButtonType ShowError(string text);
        MessageDialogButtonType ShowInformation(string text);
        MessageDialogButtonType ShowInformation_Yes_Cancel(string text);
        MessageDialogButtonType ShowInformation_OK_Cancel(string text);
        MessageDialogButtonType ShowQuestion_Yes_No(string text);
        MessageDialogButtonType ShowQuestion_Yes_No_Cancel(string text);
        MessageDialogButtonType ShowQuestion_Yes_No_PaperKeys(string text);
        MessageDialogButtonType ShowWarning_Yes_No(string text);
        MessageDialogButtonType ShowWarning_OK(string text);
        /// <summary>
        /// ShowCustom is the only member where the caller supplies the MessageDialogType and an
        /// IMessageDialogButtonCollection.
        /// </summary>
        MessageDialogButtonType ShowCustom(MessageDialogType dialogType, string text, IMessageDialogButtonCollection buttons);
        MessageDialogButtonType ShowUnderConstruction(string text);
    }
}
