/*
 * A dialog button known by its type, with a settable focus flag.
 */
using Types.Dialogs;

namespace Interfaces.UI.MessageDialog
{
    public interface IMessageDialogButton
    {
        MessageDialogButtonType ButtonType { get; }

        bool IsFocused { get; set; }
    }
}
