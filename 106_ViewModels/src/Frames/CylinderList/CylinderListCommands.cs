using System;
using Commands;
using Commands.CmdParameters.Lists.KeyList;
using Commands.KeyList;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Services;
using MessagesManager.Messages.Cylinder;
using Types.CylinderList;
using UIModel;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// What a cylinder list offers on its selection: a new cylinder, deleting the selected one and
    /// showing its card. Nothing is created in or deleted from an imported system; a created
    /// cylinder is selected once the list is loaded again.
    /// </summary>
    public class CylinderListCommands : IDisposable
    {
        private readonly IListViewModel _list;
        private readonly SubscriptionCache _subscriptionCache;

        public CylinderListCommands(IClassFactory classFactory, ISystemContext systemContext, IListViewModel list)
        {
            _list = list;
            var actions = classFactory.Managers.ActionManager().SystemActions(systemContext).CylindersActions;
            CmdCreateNew = RelayCommand.CreateFromAsync(_ => !systemContext.System.IsImported, _ => actions.CreateCylinderAsync());
            DeleteSelected = RelayCommand.CreateFromAsync(_ => Selected != null && !systemContext.System.IsImported, _ => actions.DeleteCylinderAsync(Selected.Id));
            CmdShowCylinderCard = classFactory.Commands.ResolveCommand<CmdShowCylinderCard>();
            CmdParamsShowCylinderCard = new CmdParamsShowCylinderCard { SystemContext = systemContext, ItemType = CylinderListItemType.Cylinder };

            _subscriptionCache = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptionCache.Subscribe<CylinderCreatedMessage>(_ => OnCreated());
            _list.DataSource.SelectedItemChanged += OnSelectedItemChanged;
        }

        public ICommandBase CmdCreateNew { get; }

        public ICommandBase DeleteSelected { get; }

        public CmdShowCylinderCard CmdShowCylinderCard { get; }

        public CmdParamsShowCylinderCard CmdParamsShowCylinderCard { get; }

        private CylinderListItemViewModel Selected => _list.DataSource.SelectedItem as CylinderListItemViewModel;

        public void Dispose()
        {
            _subscriptionCache.UnsubscribeAll();
            _list.DataSource.SelectedItemChanged -= OnSelectedItemChanged;
        }

        private void OnCreated()
        {
            _list.Reset();
            _list.DataSource.SelectVeryLastItem();
        }

        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            CmdParamsShowCylinderCard.Item = Selected?.Cylinder;
            DeleteSelected.Refresh();
            CmdShowCylinderCard.Refresh();
        }
    }
}
