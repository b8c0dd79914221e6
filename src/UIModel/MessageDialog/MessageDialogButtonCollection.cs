using System.Collections.ObjectModel;
using Interfaces.ClassFactory;
using Interfaces.UI.MessageDialog;
using Types.Dialogs;

namespace UIModel.MessageDialog
{
    /// <summary>
    /// The buttons of a message dialog, in the order given; the class factory set at start-up
    /// builds them.
    /// </summary>
    public class MessageDialogButtonCollection : IMessageDialogButtonCollection
    {
        public static IClassFactory ClassFactory { get; set; }

        public MessageDialogButtonCollection(params MessageDialogButtonType[] buttons)
        {
            foreach (var button in buttons)
            {
                AddButton(button);
            }
        }

        public ObservableCollection<IMessageDialogButton> Buttons { get; } = new ObservableCollection<IMessageDialogButton>();

        public void AddButton(MessageDialogButtonType button)
        {
            Buttons.Add(ClassFactory.UI.GenerateMessageDialogButton(button));
        }

        /// <summary>
        /// Focuses the button of that type and no other.
        /// </summary>
        public void SetDefaultButton(MessageDialogButtonType buttonType)
        {
            foreach (var button in Buttons)
            {
                button.IsFocused = button.ButtonType == buttonType;
            }
        }
    }
}
