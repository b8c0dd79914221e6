using System.Collections.ObjectModel;
using Interfaces.ClassFactory;
using Interfaces.UI.MessageDialog;
using Types.Dialogs;

namespace UIModel.MessageDialog
{
    /// <summary>
    /// The buttons of a message dialog, in the order given; each button comes from the class
    /// factory, which is set at startup.
    /// </summary>
    public class MessageDialogButtonCollection : IMessageDialogButtonCollection
    {
        public static IClassFactory ClassFactory { get; set; }

        public MessageDialogButtonCollection(params MessageDialogButtonType[] buttons)
        {
            Buttons = new ObservableCollection<IMessageDialogButton>();
            foreach (MessageDialogButtonType button in buttons)
            {
                AddButton(button);
            }
        }

        public ObservableCollection<IMessageDialogButton> Buttons { get; }

        public void AddButton(MessageDialogButtonType button)
        {
            Buttons.Add(ClassFactory.UI.GenerateMessageDialogButton(button));
        }

        /// <summary>
        /// Focuses the button of the given type and no other.
        /// </summary>
        public void SetDefaultButton(MessageDialogButtonType buttonType)
        {
            foreach (IMessageDialogButton button in Buttons)
            {
                button.IsFocused = button.ButtonType == buttonType;
            }
        }
    }
}
