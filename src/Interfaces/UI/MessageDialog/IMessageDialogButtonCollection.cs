/*
 * Holds a dialog's buttons in an observable collection, adds them by type and picks a default by
 * type.
 */
using System.Collections.ObjectModel;
using Types.Dialogs;

namespace Interfaces.UI.MessageDialog
{
    public interface IMessageDialogButtonCollection
    {
        ObservableCollection<IMessageDialogButton> Buttons { get; }

        void AddButton(MessageDialogButtonType button);

        void SetDefaultButton(MessageDialogButtonType buttonType);
    }
}
