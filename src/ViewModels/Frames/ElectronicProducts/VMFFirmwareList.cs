using Commands.CmdParameters.ElectronicProducts.Firmwares;
using Commands.ElectronicProducts.Firmwares;
using Commands.Firmwares;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.UI.ElectronicProducts.Firmwares;
using LoadOnDemandControllers;
using Messages.ElectronicProducts.Firmwares;
using MessagesManager.Messages.ElectronicProducts.Firmwares;
using Types.ElectronicProducts.Firmwares;
using Types.General;
using Types.Views;
using UIModel.ElectronicProducts.Firmwares;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The firmware list frame: a header for each kind of firmware, opening onto the firmwares its
    /// load-on-demand controller reads. A header offers a user whose rights let create a new
    /// firmware of its kind; the firmware selected opens in its card, is cloned, enabled or
    /// disabled, or deleted. The list is read again when a firmware is created, changed or deleted.
    /// </summary>
    public class VMFFirmwareList : VMFMultiLevelList<LoadOnDemandControllerFirmwares, IFirmwareListItemMultiLevel>
    {
        public VMFFirmwareList(IClassFactory classFactory) : base(classFactory, (factory, mayCreate) => new LoadOnDemandControllerFirmwares(factory, mayCreate))
        {
            Rows = new FirmwareListItems(classFactory);
            CmdShowFirmwareCard = classFactory.Commands.ResolveCommand<CmdShowFirmwareCard>();
            CmdCloneFirmware = classFactory.Commands.ResolveCommand<CmdCloneFirmware>();
            CmdEnableDisableFirmware = classFactory.Commands.ResolveCommand<CmdEnableDisableFirmware>();
            CmdDeleteSelectedFirmware = classFactory.Commands.ResolveCommand<CmdDeleteSelectedFirmware>();
            CmdRefreshFirmwareList = classFactory.Commands.ResolveCommand<CmdRefreshFirmwareList>();
            CmdParamsDeleteSelectedFirmware = new CmdParamsDeleteSelectedFirmware { IsAuthorized = MayDelete };
            Subscriptions.Subscribe<FirmwareCreatedMessage>(m => Reload());
            Subscriptions.Subscribe<FirmwareChangedMessage>(m => Reload());
            Subscriptions.Subscribe<FirmwareDeletedMessage>(m => Reload());
            Subscriptions.Subscribe<RefreshFirmwareListMessage>(m => Reload());
            Subscriptions.Subscribe<FirmwareNodeSelectedMessage>(m => SelectedItem = m.ItemMultiLevel);
        }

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
        /// Only a firmware, not a header, is handed to the commands that act on one.
        /// </summary>
        protected override void Select(IFirmwareListItemMultiLevel item)
        {
            IFirmwareListItem row = item?.FirmwareListItem;
            IFirmwareListItem firmware = row?.Item is IFirmware ? row : null;
            Rows.Data.Clear();
            foreach (IFirmwareListItemMultiLevel shown in List.VisibleItems)
            {
                Rows.Data.Add(shown.FirmwareListItem);
            }

            CmdParamsShowFirmwareCard.Firmware = firmware?.Item;
            CmdParamsShowFirmwareCard.ItemType = row?.ItemType ?? FirmwareListItemType.Unknown;
            CmdParamsShowFirmwareCard.CurrentFirmwareListItem = row;
            CmdParamsCloneFirmware.List = Rows;
            CmdParamsCloneFirmware.SelectedFirmware = firmware;
            CmdParamsEnableDisableFirmware.List = Rows;
            CmdParamsEnableDisableFirmware.SelectedFirmware = firmware;
            CmdParamsDeleteSelectedFirmware.SelectedFirmware = firmware;
        }
    }
}
