/*
 * Drives an indeterminate progress display through messages: AddTask shows the progress view and
 * registers a task under a new Guid, which the caller then passes to UpdateTask and RemoveTask.
 * The message manager is taken from the class factory on first use and cached.
 */
using Interfaces.ClassFactory;
using System;
using Messages.ViewManager.ProgressBar;
using MessagesManager.Messages.ViewManager.ProgressBar;

using Interfaces.Dialogs;
using Interfaces.Managers;

namespace DesktopLibrary.Dialogs
{
    public class BusyDialogDesktop : IBusyDialog
    {
        private IClassFactory _ClassFactory;
        private IMessageManager _MessageManager;


        public BusyDialogDesktop(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
        }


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
                    // Fetched lazily, so the constructor needs only the class factory.
                    _MessageManager = ClassFactory.Managers.MessageManager();
                }
                return _MessageManager;
            }
        }


        public Guid AddTask(string taskText)
        {
            Guid id = Guid.NewGuid();
            // The view-show message goes out on every AddTask, before the message that adds this
            // task's text.
            MessageManager.Process(new ShowIndeterministicProgressBarViewMessage());
            MessageManager.Process(new ShowIndeterministicProgressBarMessage(id, taskText));
            return id;
        }

        public void RemoveTask(Guid id)
        {
            MessageManager.Process(new FinalizeIndeterministicProgressBarMessage(id));
        }

        public void UpdateTask(Guid id, string newTaskText)
        {
            MessageManager.Process(new ChangeIndeterministicProgressBarTextMessage(id, newTaskText));
        }


    }
}
