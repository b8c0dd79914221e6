using System;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Managers;
using Interfaces.UI.ProgressBar;
using Messages.ViewManager.ProgressBar;
using MessagesManager.Messages.ViewManager.ProgressBar;
using ViewModels.Base;

namespace ViewModels.ProgressBar
{
    /// <summary>
    /// View model of the progress bar view: one bar a running task, added, renamed and finished by
    /// the task's id; the view is hidden once the last task is finished.
    /// </summary>
    public class VMIndeterministicProgressBar : VMBase, IVMIndeterministicProgressBar
    {
        private readonly IClassFactory _classFactory;
        private readonly IMessageManager _messageManager;

        public VMIndeterministicProgressBar(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            _messageManager = classFactory.Managers.MessageManager();
            List = classFactory.General.Collections.GenerateDispatchingObservableCollection<IUIIndeterministicProgressBar>();
            _messageManager.Subscribe<ShowIndeterministicProgressBarMessage>(OnShow);
            _messageManager.Subscribe<ChangeIndeterministicProgressBarTextMessage>(OnChangeText);
            _messageManager.Subscribe<FinalizeIndeterministicProgressBarMessage>(OnFinalize);
        }

        public IDispatchingObservableCollection<IUIIndeterministicProgressBar> List { get; }

        private void OnShow(ShowIndeterministicProgressBarMessage message)
        {
            IUIIndeterministicProgressBar bar = _classFactory.UI.GenerateUIIndeterministicProgressBar(message.ID);
            bar.Text = message.Text;
            List.Add(bar);
        }

        private void OnChangeText(ChangeIndeterministicProgressBarTextMessage message)
        {
            foreach (IUIIndeterministicProgressBar bar in List.Where(b => b.ID == message.ID))
            {
                bar.Text = message.Text;
            }
        }

        private void OnFinalize(FinalizeIndeterministicProgressBarMessage message)
        {
            foreach (IUIIndeterministicProgressBar bar in List.Where(b => b.ID == message.ID).ToList())
            {
                bar.IsFinished = true;
                List.Remove(bar);
            }
            if (!List.Any())
            {
                _messageManager.Send(new HideIndeterministicProgressBarViewMessage());
            }
        }

        protected override void Dispose(bool disposing)
        {
            _messageManager.Unsubscribe<ShowIndeterministicProgressBarMessage>(OnShow);
            _messageManager.Unsubscribe<ChangeIndeterministicProgressBarTextMessage>(OnChangeText);
            _messageManager.Unsubscribe<FinalizeIndeterministicProgressBarMessage>(OnFinalize);
            base.Dispose(disposing);
        }
    }
}
