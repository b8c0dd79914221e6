using Commands.CmdParameters.ElectronicProducts.Downlaoders;
using Commands.CmdParameters.Lists.DownloaderList;
using Commands.CmdParameters.Lists.KeyList;
using Commands.DownloaderList;
using Commands.ElectronicProducts.Downloaders;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.UI.ElectronicProducts.Downloaders;
using Messages.ElectronicProducts.Downloaders;
using MessagesManager.Messages.ElectronicProducts.Downloaders;
using Types.ElectronicProducts.DownloaderList;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using UIModel;
using UIModel.ElectronicProducts.Downloaders;
using Utilities;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The downloader list frame: one node holding every downloader, opened when the frame is
    /// shown and closed or opened again by its node command. A user whose rights let create or
    /// delete electronic products creates downloaders or deletes them; the downloader selected
    /// opens in its card, is cloned, or enabled or disabled. The list is read again when a
    /// downloader is created, changed or deleted.
    /// </summary>
    public class VMFDownloaderList : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;
        private IDownloaderListItem _selectedItem;

        public VMFDownloaderList(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            List = new DownloaderListItems(classFactory);
            CmdShowDownloaderCard = classFactory.Commands.ResolveCommand<CmdShowDownloaderCard>();
            CmdCreateDownloader = classFactory.Commands.ResolveCommand<CmdCreateDownloader>();
            CmdCloneDownloader = classFactory.Commands.ResolveCommand<CmdCloneDownloader>();
            CmdEnableDisableDownloader = classFactory.Commands.ResolveCommand<CmdEnableDisableDownloader>();
            CmdDeleteSelectedDownloader = classFactory.Commands.ResolveCommand<CmdDeleteSelectedDownloader>();
            CmdRefreshDownloaderList = classFactory.Commands.ResolveCommand<CmdRefreshDownloaderList>();
            CmdParamsCreateDownloader = new CmdParamsCreateDownloader { IsAuthorized = UserRightsUtils.CanPerformAction(UserRightItemType.ElectronicProducts_CreateModify), List = List };
            CmdParamsDeleteSelectedDownloader = new CmdParamsDeleteSelectedDownloader { IsAuthorized = UserRightsUtils.CanPerformAction(UserRightItemType.ElectronicProducts_Delete) };
            CmdParamsCloneDownloader = new CmdParamsCloneDownloader { List = List };
            CmdParamsEnableDisableDownloader = new CmdParamsEnableDisableDownloader { List = List };
            Load();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<DownloaderCreatedMessage>(m => Load());
            _subscriptions.Subscribe<DownloaderChangedMessage>(m => Load());
            _subscriptions.Subscribe<DownloaderDeletedMessage>(m => Load());
            _subscriptions.Subscribe<RefreshDownloaderListMessage>(m => Load());
        }

        public DownloaderListItems List { get; }

        public CmdShowDownloaderCard CmdShowDownloaderCard { get; }

        public CmdParamsShowDownloaderCard CmdParamsShowDownloaderCard { get; } = new CmdParamsShowDownloaderCard { Mode = UIBehaviour.Edit, ShowFromFrameType = FrameType.DownloaderList };

        public CmdCreateDownloader CmdCreateDownloader { get; }

        public CmdParamsCreateDownloader CmdParamsCreateDownloader { get; }

        public CmdCloneDownloader CmdCloneDownloader { get; }

        public CmdParamsCloneDownloader CmdParamsCloneDownloader { get; }

        public CmdEnableDisableDownloader CmdEnableDisableDownloader { get; }

        public CmdParamsEnableDisableDownloader CmdParamsEnableDisableDownloader { get; }

        public CmdDeleteSelectedDownloader CmdDeleteSelectedDownloader { get; }

        public CmdParamsDeleteSelectedDownloader CmdParamsDeleteSelectedDownloader { get; }

        public CmdRefreshDownloaderList CmdRefreshDownloaderList { get; }

        /// <summary>
        /// The node or a downloader; only a downloader is handed to the commands that act on one.
        /// </summary>
        public IDownloaderListItem SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                var downloader = value?.Item as IDownloader;
                CmdParamsShowDownloaderCard.Downloader = downloader;
                CmdParamsShowDownloaderCard.ItemType = value?.ItemType ?? DownloaderListItemType.Unknown;
                CmdParamsShowDownloaderCard.CurrentDownloaderListItem = value;
                CmdParamsCreateDownloader.CurrentDownloaderListItem = value;
                CmdParamsCloneDownloader.SelectedDownloader = value;
                CmdParamsEnableDisableDownloader.SelectedDownloader = downloader;
                CmdParamsDeleteSelectedDownloader.SelectedDownloader = downloader;
                Changed(nameof(SelectedItem));
            }
        }

        /// <summary>
        /// The list starts anew with its node, which its command opens onto every downloader.
        /// </summary>
        private void Load()
        {
            List.Data.Clear();
            IDownloaderListItem node = List.AddNode(DownloaderListItemType.AllDownloaders);
            node.CmdChangeNodeState = _classFactory.Commands.ResolveCommandDownloaderListChangeNodeState();
            node.CmdParamsChangeNodeState = new CmdParamsDownloaderListChangeNodeState { List = List, DownloaderListItem = node };
            node.CmdChangeNodeState.Execute(node.CmdParamsChangeNodeState);
            SelectedItem = null;
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            base.Dispose();
        }
    }
}
