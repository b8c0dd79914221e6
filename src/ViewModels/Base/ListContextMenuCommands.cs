using System;
using System.Collections.Generic;
using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Services;
using MessagesManager.Messages.Main;
using Types.Views;
using UIModel;

namespace ViewModels.Base
{
    /// <summary>
    /// The commands a list runs for options of its context menu, with the parameters the list
    /// fills from its own selection; the command registry holds one command for an option type,
    /// which another list may offer too. Each time the list's frame is shown, the main window
    /// builds its context menu (it subscribes at the start, so it hears the message first), and
    /// these options are then given the list's commands through the context menu service.
    /// </summary>
    public class ListContextMenuCommands : IDisposable
    {
        private readonly IClassFactory _classFactory;
        private readonly FrameType _frameType;
        private readonly SubscriptionCache _subscriptions;
        private readonly List<Tuple<ContextOptionType, ICommand, object>> _options = new List<Tuple<ContextOptionType, ICommand, object>>();

        public ListContextMenuCommands(IClassFactory classFactory, FrameType frameType)
        {
            _classFactory = classFactory;
            _frameType = frameType;
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<RefreshSimpleTopMenuMessage>(OnRefreshSimpleTopMenu);
        }

        public ListContextMenuCommands Offer(ContextOptionType contextOptionType, ICommand command, object commandParameter = null)
        {
            _options.Add(Tuple.Create(contextOptionType, command, commandParameter));
            return this;
        }

        public void Dispose()
        {
            _subscriptions.UnsubscribeAll();
        }

        private void OnRefreshSimpleTopMenu(RefreshSimpleTopMenuMessage message)
        {
            if (message.FrameType != _frameType)
            {
                return;
            }

            IContextMenuService contextMenu = _classFactory.Managers.ServiceManager().GetService<IContextMenuService>();
            foreach (Tuple<ContextOptionType, ICommand, object> option in _options)
            {
                contextMenu.SetContextMenuOptionCommand(option.Item1, option.Item2);
                contextMenu.SetContextMenuOptionCommandParameter(option.Item1, option.Item3);
            }
        }
    }
}
