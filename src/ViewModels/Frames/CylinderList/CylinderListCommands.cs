using System;
using Commands;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Programming;
using Commands.KeyList;
using Commands.Programming;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Services;
using MessagesManager.Messages.Cylinder;
using Types.CylinderList;
using Types.Entities.Systems;
using Types.Views;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// What a cylinder list offers on its selection: a new cylinder, deleting the selected one,
    /// showing its card and, in a CLIQ Go system, programming it. Nothing is created in or deleted
    /// from an imported system; a created cylinder is selected once the list is loaded again. The
    /// list's context menu reprograms and deletes the selected cylinder, the row selected before
    /// the commands listened included.
    /// </summary>
    public class CylinderListCommands : IDisposable
    {
        private readonly IListViewModel _list;
        private readonly SubscriptionCache _subscriptionCache;
        private readonly ListContextMenuCommands _contextMenu;

        public CylinderListCommands(IClassFactory classFactory, ISystemContext systemContext, IListViewModel list, FrameType frameType)
        {
            _list = list;
            var actions = classFactory.Managers.ActionManager().SystemActions(systemContext).CylindersActions;
            CmdCreateNew = RelayCommand.CreateFromAsync(_ => !systemContext.System.IsImported, _ => actions.CreateCylinderAsync());
            DeleteSelected = RelayCommand.CreateFromAsync(_ => Selected != null && !systemContext.System.IsImported, _ => actions.DeleteCylinderAsync(Selected.Id));
            CmdShowCylinderCard = classFactory.Commands.ResolveCommand<CmdShowCylinderCard>();
            CmdParamsShowCylinderCard = new CmdParamsShowCylinderCard { SystemContext = systemContext, ItemType = CylinderListItemType.Cylinder };
            if (systemContext.System.SystemType == SystemType.CLIQGo)
            {
                CmdProgram = classFactory.Commands.ResolveCommand<CmdShowCLIQGoCylinderProgrammingCard>();
                CmdParamsProgram = new CmdParamsShowCLIQGoCylinderProgrammingCard { SystemContext = systemContext, ItemType = CylinderListItemType.Cylinder };
            }

            CmdReprogramElement = classFactory.Commands.ResolveCommand<CmdReprogramElement>();
            _contextMenu = new ListContextMenuCommands(classFactory, frameType)
                .Offer(ContextOptionType.ReprogramElement, CmdReprogramElement, CmdParamsReprogramElement)
                .Offer(ContextOptionType.DeleteSelected, DeleteSelected);

            _subscriptionCache = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptionCache.Subscribe<CylinderCreatedMessage>(_ => OnCreated());
            _list.DataSource.SelectedItemChanged += OnSelectedItemChanged;
            OnSelectedItemChanged(this, EventArgs.Empty);
        }

        public ICommandBase CmdCreateNew { get; }

        public ICommandBase DeleteSelected { get; }

        public CmdShowCylinderCard CmdShowCylinderCard { get; }

        public CmdParamsShowCylinderCard CmdParamsShowCylinderCard { get; }

        /// <summary>
        /// Programs the selected cylinder of a CLIQ Go system; null in other systems.
        /// </summary>
        public CmdShowCLIQGoCylinderProgrammingCard CmdProgram { get; }

        public CmdParamsShowCLIQGoCylinderProgrammingCard CmdParamsProgram { get; }

        public CmdReprogramElement CmdReprogramElement { get; }

        public CmdParamsReprogramElement CmdParamsReprogramElement { get; } = new CmdParamsReprogramElement();

        private CylinderListItemViewModel Selected => _list.DataSource.SelectedItem as CylinderListItemViewModel;

        public void Dispose()
        {
            _subscriptionCache.UnsubscribeAll();
            _contextMenu.Dispose();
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
            CmdParamsReprogramElement.Item = Selected?.Cylinder;
            DeleteSelected.Refresh();
            CmdReprogramElement.Refresh();
            CmdShowCylinderCard.Refresh();
            if (CmdProgram != null)
            {
                CmdParamsProgram.Item = Selected?.Cylinder;
                CmdProgram.Refresh();
            }
        }
    }
}
