/*
 * Asks the user to confirm an operation by sending a show-dialog message and returning a flag that
 * is set when a ConfirmOperationDialogResultMessage arrives. The constructor subscribes the result
 * handler, which stores the answer and then asks for the confirmation dialog view to be closed.
 */
using Interfaces.ClassFactory;
using System;
using Messages.ViewManager.ProgressBar;
using MessagesManager.Messages.ViewManager.ProgressBar;

using Interfaces.Dialogs;
using Interfaces.Managers;
using Types.Views;
using MessagesManager.Messages.Dialogs;

namespace DesktopLibrary.Dialogs
{
    public class ConfirmOperationDialogDesktop : IConfirmOperationDialog
    {
        private IClassFactory _ClassFactory;
        private IMessageManager _MessageManager;

        private bool _Confirmed;

        public ConfirmOperationDialogDesktop(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            // Subscribing here also creates the message manager during construction.
            SetupMessages();
        }


        //Private methods
        private IClassFactory ClassFactory
        {
            get
            {
                return _ClassFactory;
            }
        }

        private IMessageManager MessageManager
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

        //Public methods
        public bool ConfirmOperation(string confirmationWord)
        {
            MessageManager.Process(new ShowConfirmOperationDialogViewMessage(confirmationWord));
            // Returns _Confirmed as it stands once Process returns; it is false until the first
            // result message arrives and afterwards keeps the most recent answer.
            return _Confirmed;
        }

        //Messages
        private void SetupMessages()
        {
            MessageManager.Subscribe<ConfirmOperationDialogResultMessage>(OnConfirmOperationDialogResult);
        }

        private void OnConfirmOperationDialogResult(ConfirmOperationDialogResultMessage msg)
        {
            _Confirmed = msg.Confirmed;
            // Once the answer is stored, the handler asks for the confirmation dialog view to
            // close.
            MessageManager.Send(new CloseViewMessage(ViewType.ConfirmationOperationDialog));

        }

    }
}
