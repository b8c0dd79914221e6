/*
 * Shows modal message dialogs without touching any window itself. Each public method builds a
 * ShowMessageDialogViewMessage with a dialog type, text and button set, hands it to the message
 * manager, and returns whatever button is in _Result once Process returns. The result arrives
 * through a MessageDialogResultMessage subscription made in the constructor, and its handler
 * records the pressed button and asks for the dialog view to be closed. The single _Result field
 * is shared by every show method, so one instance only ever reports the most recent answer.
 */
using Interfaces.Dialogs;
using MessagesManager.Messages.Dialogs;
using Types.Dialogs;
using Types.Views;

namespace DesktopLibrary.Dialog
{
    public class MessageDialogDesktop : IMessageDialog
    {
        #region Fields

        /// <summary>
        /// Set by the constructor and only read afterwards; the message manager is resolved from
        /// it.
        /// </summary>
        private Interfaces.ClassFactory.IClassFactory _ClassFactory;
        /// <summary>
        /// Stays null until MessageManager is first read, which the constructor already does
        /// through SetupMessages.
        /// </summary>
        private Interfaces.Managers.IMessageManager _MessageManager;
        // Last message dialog result
        private MessageDialogButtonType _Result;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Order matters here: _ClassFactory must be assigned before SetupMessages, because
        /// subscribing reads MessageManager, which resolves it from the factory. A null factory
        /// therefore fails with a NullReferenceException during construction rather than on the
        /// first dialog.
        /// </summary>
        public MessageDialogDesktop( Interfaces.ClassFactory.IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            SetupMessages();
        }
        #endregion Constructors

        #region Private Properties

        private Interfaces.ClassFactory.IClassFactory ClassFactory
        {
            get { return _ClassFactory;  }
        }

        /// <summary>
        /// Resolves the manager once and caches it, so every Subscribe, Process and Send call in
        /// this class goes through the same manager instance.
        /// </summary>
        private Interfaces.Managers.IMessageManager MessageManager
        {
            get
            {
                if (_MessageManager == null)
                {
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }
                return _MessageManager;
            }
        }
        #endregion Private Properties

        #region Public Methods
        // Each of the show methods, sends a message to the MVVM layer, to show
        // the platform specific dialog box - Then waits for the message dialog
        // result to be recieved - Which then saves the result in '_Result', Which
        // is subsequently returned once its recieved - Blocking occurs in the
        // MessageManager.Process method
        public MessageDialogButtonType ShowError(string text)
        {
            // If no MessageDialogResultMessage is handled before Process returns, _Result is left
            // unchanged, so the caller gets the previous dialog's answer, or the enum's default
            // value on an instance's first dialog.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Error,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.OK));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowInformation_OK_Cancel(string text)
        {
            // Information dialog offering OK and Cancel; the caller compares the returned button
            // type to tell which one was pressed.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Information,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.OK,
                                                          MessageDialogButtonType.Cancel));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowInformation_Yes_Cancel(string text)
        {
            // Same information dialog, but the affirmative button is Yes rather than OK, so
            // callers must test for Yes.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Information,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.Yes,
                                                          MessageDialogButtonType.Cancel));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowInformation(string text)
        {
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Information,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.OK));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowQuestion_Yes_No(string text)
        {
            // Question dialog with exactly two answers, Yes or No, so there is no Cancel to
            // return.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Question,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.Yes,
                                                          MessageDialogButtonType.No));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowQuestion_Yes_No_Cancel(string text)
        {
            // Adds Cancel as a third choice, so callers have three possible results to handle.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Question,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.Yes,
                                                          MessageDialogButtonType.No,
                                                          MessageDialogButtonType.Cancel));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowQuestion_Yes_No_PaperKeys(string text)
        {
            // The third button is PaperKey rather than Cancel; callers get back Yes, No or
            // PaperKey.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Question,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.Yes,
                                                          MessageDialogButtonType.No,
                                                          MessageDialogButtonType.PaperKey));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowWarning_OK(string text)
        {
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Warning,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.OK));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowWarning_Yes_No(string text)
        {
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.Warning,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.Yes,
                                                        MessageDialogButtonType.No));
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowCustom(MessageDialogType dialogType,
                                                   string text,
                                                   Interfaces.UI.MessageDialog.IMessageDialogButtonCollection buttons)
        {
            // The caller's dialog type and button collection pass through as given, so any type
            // can be paired with any set of buttons.
            ShowMessageDialogViewMessage lMessage;
            lMessage = new ShowMessageDialogViewMessage(dialogType,
                                                          text,
                                                          buttons);
            MessageManager.Process(lMessage);
            return _Result;
        }

        public MessageDialogButtonType ShowUnderConstruction(string text)
        {
            ShowMessageDialogViewMessage lMessage;
            // Uses the UnderConstruction dialog type with one OK button; the answer still comes
            // back through _Result like the other dialogs.
            lMessage = new ShowMessageDialogViewMessage(MessageDialogType.UnderConstruction,
                                                          text,
                                                          new UIModel.MessageDialog.MessageDialogButtonCollection(
                                                          MessageDialogButtonType.OK));
            MessageManager.Process(lMessage);
            return _Result;
        }
        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Called only from the constructor, so each instance registers its result handler once;
        /// nothing in this class removes it.
        /// </summary>
        private void SetupMessages()
        {
            MessageManager.Subscribe<MessageDialogResultMessage>(OnMessageDialogResult);
        }

        /// <summary>
        /// The button is stored before the close request is sent, so the show method returning
        /// after Process reads the new value. The CloseViewMessage for the MessageDialog view type
        /// then asks for the dialog to be dismissed.
        /// </summary>
        private void OnMessageDialogResult(MessageDialogResultMessage msg)
        {
            _Result = msg.ButtonType;
            MessageManager.Send(new CloseViewMessage(ViewType.MessageDialog));
        }
    }
    #endregion Private Methods
}
