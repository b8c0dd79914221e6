using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.ElectronicProducts.Firmwares;
using Commands.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ElectronicProducts.Firmwares;
using LoadOnDemandControllers;
using Messages.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using Types.Entities.Users;
using Types.General;
using Types.Views;
using UIModel;
using UIModel.ElectronicProducts.Firmwares;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The firmware list frame: a header for each kind of firmware, opening onto the firmwares its
    /// load-on-demand controller reads. A header offers an administrator a new firmware of its
    /// kind; the firmware selected opens in its card, is cloned, enabled or disabled, or deleted.
    /// The list is read again when a firmware is created, changed or deleted.
    /// </summary>
    public class VMFFirmwareList : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly bool _isAdministrator;
        private readonly SubscriptionCache _subscriptions;
        private IFirmwareListItemMultiLevel _selectedItem;

        public VMFFirmwareList(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            var user = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().User.AuthenticatedUser;
            _isAdministrator = user != null && user.UserType.IsAdmin();
            Load();
            Rows = new FirmwareListItems(classFactory);
            CmdShowFirmwareCard = classFactory.Commands.ResolveCommand<CmdShowFirmwareCard>();
            CmdCloneFirmware = classFactory.Commands.ResolveCommand<CmdCloneFirmware>();
            CmdEnableDisableFirmware = classFactory.Commands.ResolveCommand<CmdEnableDisableFirmware>();
            CmdDeleteSelectedFirmware = classFactory.Commands.ResolveCommand<CmdDeleteSelectedFirmware>();
            CmdRefreshFirmwareList = classFactory.Commands.ResolveCommand<CmdRefreshFirmwareList>();
            CmdParamsDeleteSelectedFirmware = new CmdParamsDeleteSelectedFirmware { IsAuthorized = _isAdministrator };
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<FirmwareCreatedMessage>(m => Reload());
            _subscriptions.Subscribe<FirmwareChangedMessage>(m => Reload());
            _subscriptions.Subscribe<FirmwareDeletedMessage>(m => Reload());
            _subscriptions.Subscribe<RefreshFirmwareListMessage>(m => Reload());
            _subscriptions.Subscribe<FirmwareNodeSelectedMessage>(m => SelectedItem = m.ItemMultiLevel);
        }

        public LoadOnDemandControllerFirmwares List { get; private set; }

        /// <summary>
        /// The rows shown, as the clone command hands them to the new card.
        /// </summary>
        public FirmwareListItems Rows { get; }

        public CmdShowFirmwareCard CmdShowFirmwareCard { get; }

        public CmdParamsShowFirmwareCard CmdParamsShowFirmwareCard { get; } = new CmdParamsShowFirmwareCard { Mode = UIBehaviour.Saved, ShowFromFrameType = FrameType.FirmwareList };

        public CmdCloneFirmware CmdCloneFirmware { get; }

        public CmdParamsCloneFirmware CmdParamsCloneFirmware { get; } = new CmdParamsCloneFirmware();

        public CmdEnableDisableFirmware CmdEnableDisableFirmware { get; }

        public CmdParamsEnableDisableFirmware CmdParamsEnableDisableFirmware { get; } = new CmdParamsEnableDisableFirmware();

        public CmdDeleteSelectedFirmware CmdDeleteSelectedFirmware { get; }

        public CmdParamsDeleteSelectedFirmware CmdParamsDeleteSelectedFirmware { get; }

        public CmdRefreshFirmwareList CmdRefreshFirmwareList { get; }

        /// <summary>
        /// A header or a firmware; only a firmware is handed to the commands that act on one.
        /// </summary>
        public IFirmwareListItemMultiLevel SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                IFirmwareListItem row = value?.FirmwareListItem;
                IFirmwareListItem firmware = row?.Item is IFirmware ? row : null;
                Rows.Data.Clear();
                foreach (IFirmwareListItemMultiLevel item in List.VisibleItems)
                {
                    Rows.Data.Add(item.FirmwareListItem);
                }

                CmdParamsShowFirmwareCard.Firmware = firmware?.Item;
                CmdParamsShowFirmwareCard.ItemType = row?.ItemType ?? default(Types.ElectronicProducts.Firmwares.FirmwareListItemType);
                CmdParamsShowFirmwareCard.CurrentFirmwareListItem = row;
                CmdParamsCloneFirmware.List = Rows;
                CmdParamsCloneFirmware.SelectedFirmware = firmware;
                CmdParamsEnableDisableFirmware.List = Rows;
                CmdParamsEnableDisableFirmware.SelectedFirmware = firmware;
                CmdParamsDeleteSelectedFirmware.SelectedFirmware = firmware;
                Changed(nameof(SelectedItem));
            }
        }

        private void Load()
        {
            List = new LoadOnDemandControllerFirmwares(_classFactory, _isAdministrator);
            List.Initialize();
        }

        /// <summary>
        /// The list is read anew, as many rows shown as before.
        /// </summary>
        private void Reload()
        {
            int visibleItems = List.NumVisibleItems;
            List.Dispose();
            Load();
            List.NumVisibleItems = visibleItems;
            SelectedItem = null;
            Changed(nameof(List));
        }

        public override void Dispose()
        {
            _subscriptions.UnsubscribeAll();
            List.Dispose();
            base.Dispose();
        }
    }
}
