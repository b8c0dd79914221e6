using Commands.CmdParameters;
using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using LoadOnDemandControllers;
using Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.General;
using Types.Services.Users.UserRights;
using Types.Views;
using Utilities;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The electronic product list frame: a header for each kind of product, opening onto the
    /// products its load-on-demand controller reads. A header offers a user whose rights let
    /// create a new product of its kind; the product selected shows in its card beside the list,
    /// is cloned, enabled or disabled, or deleted. The products an installation may use are chosen
    /// on the preselected products card, the CLIQ preparation's firmwares and downloader on
    /// theirs. The list exports the products of the row selected and imports products. The list
    /// is read again when a product is created, changed, deleted or imported.
    /// </summary>
    public class VMFElectronicProductList : VMFMultiLevelList<LoadOnDemandControllerElectronicProducts, IElectronicProductListItemMultiLevel>
    {
        private readonly ListContextMenuCommands _contextMenu;
        private object _frame;

        public VMFElectronicProductList(IClassFactory classFactory) : base(classFactory, (factory, mayCreate) => new LoadOnDemandControllerElectronicProducts(factory, mayCreate))
        {
            CmdShowElectronicProductCard = classFactory.Commands.ResolveCommand<CmdShowElectronicProductCard>();
            CmdCloneElectronicProduct = classFactory.Commands.ResolveCommand<CmdCloneElectronicProduct>();
            CmdEnableDisableElectronicProduct = classFactory.Commands.ResolveCommand<CmdEnableDisableElectronicProduct>();
            CmdDeleteSelectedElectronicProduct = classFactory.Commands.ResolveCommand<CmdDeleteSelectedElectronicProduct>();
            CmdRefreshElectronicProductList = classFactory.Commands.ResolveCommand<CmdRefreshElectronicProductList>();
            CmdParamsCloneElectronicProduct = new CmdParamsCloneElectronicProduct { IsAuthorized = MayCreate };
            CmdParamsDeleteSelectedElectronicProduct = new CmdParamsDeleteSelectedElectronicProduct { IsAuthorized = MayDelete };
            CmdSelectOptionsExportElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectOptionsExportElectronicProduct>();
            CmdParamsSelectOptionsExportElectronicProduct = new CmdParamsSelectOptionsExportElectronicProduct { IsAuthorized = MayCreate };
            CmdImportElectronicProduct = classFactory.Commands.ResolveCommand<CmdImportElectronicProduct>();
            CmdParamsImportElectronicProduct = new AuthorizableCmdParams { IsAuthorized = MayCreate };
            // The list's context menu views the product selected in its card, exports the
            // products of the row selected and imports products, by the right to create them.
            _contextMenu = new ListContextMenuCommands(classFactory, FrameType.ElectronicProductsList).Offer(ContextOptionType.ViewProduct, CmdShowElectronicProductCard, CmdParamsShowElectronicProductCard)
                .Offer(ContextOptionType.ExportElectronicProducst, CmdSelectOptionsExportElectronicProduct, CmdParamsSelectOptionsExportElectronicProduct)
                .Offer(ContextOptionType.ImportElectronicProducts, CmdImportElectronicProduct, CmdParamsImportElectronicProduct);
            CmdShowPreSelectedElectronicProducts = classFactory.Commands.ResolveRelayCommand(parameter => UserRightsUtils.CanPerformAction(UserRightItemType.ElectronicProducts_ManagePreselected),
                parameter => classFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.MultipleElectronicProductCard));
            CmdShowPreSelectedFirmwareDownloader = classFactory.Commands.ResolveRelayCommand(parameter => true,
                parameter => classFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.SelectedFirmwareCard));
            // The card shown lets its view model go before the next one is built on the card the
            // container shares.
            Subscriptions.Subscribe<ShowSimpleElectronicProductCardInListMessage>(m =>
            {
                Frame = null;
                Frame = classFactory.Frames.Generate(FrameType.ElectronicProductCard);
            });
            Subscriptions.Subscribe<ElectronicProductCreatedMessage>(m => Reload());
            Subscriptions.Subscribe<ElectronicProductChangedMessage>(m => Reload());
            Subscriptions.Subscribe<ElectronicProductDeletedMessage>(m => Reload());
            Subscriptions.Subscribe<RefreshElectronicProductListMessage>(m => Reload());
            Subscriptions.Subscribe<ElectronicProductNodeSelectedMessage>(m => SelectedItem = m.ItemMultiLevel);
        }

        /// <summary>
        /// The card of the product shown beside the list, built from the parameter its action
        /// leaves.
        /// </summary>
        public object Frame
        {
            get => _frame;
            private set
            {
                if (_frame != null)
                {
                    ClassFactory.Frames.RemoveViewModel(_frame);
                }

                _frame = value;
                Changed(nameof(Frame));
            }
        }

        public CmdShowElectronicProductCard CmdShowElectronicProductCard { get; }

        public CmdParamsShowElectronicProductCard CmdParamsShowElectronicProductCard { get; } = new CmdParamsShowElectronicProductCard { Mode = UIBehaviour.View };

        public CmdCloneElectronicProduct CmdCloneElectronicProduct { get; }

        public CmdParamsCloneElectronicProduct CmdParamsCloneElectronicProduct { get; }

        public CmdEnableDisableElectronicProduct CmdEnableDisableElectronicProduct { get; }

        public CmdParamsEnableDisableElectronicProduct CmdParamsEnableDisableElectronicProduct { get; } = new CmdParamsEnableDisableElectronicProduct();

        public CmdDeleteSelectedElectronicProduct CmdDeleteSelectedElectronicProduct { get; }

        public CmdParamsDeleteSelectedElectronicProduct CmdParamsDeleteSelectedElectronicProduct { get; }

        public CmdRefreshElectronicProductList CmdRefreshElectronicProductList { get; }

        public CmdSelectOptionsExportElectronicProduct CmdSelectOptionsExportElectronicProduct { get; }

        public CmdParamsSelectOptionsExportElectronicProduct CmdParamsSelectOptionsExportElectronicProduct { get; }

        public CmdImportElectronicProduct CmdImportElectronicProduct { get; }

        public AuthorizableCmdParams CmdParamsImportElectronicProduct { get; }

        /// <summary>
        /// Opens the card of the products an installation may use, for a user whose rights let
        /// manage them.
        /// </summary>
        public IRelayCommand CmdShowPreSelectedElectronicProducts { get; }

        public IRelayCommand CmdShowPreSelectedFirmwareDownloader { get; }

        /// <summary>
        /// Only a product, not a header, is handed to the commands that act on one.
        /// </summary>
        protected override void Select(IElectronicProductListItemMultiLevel item)
        {
            IElectronicProductListItem row = item?.ElectronicProductListItem;
            IElectronicProductListItem product = row?.Item is IElectronicProduct ? row : null;
            CmdParamsShowElectronicProductCard.ElectronicProduct = product?.Item;
            CmdParamsShowElectronicProductCard.ItemType = row?.ItemType ?? ElectronicProductListItemType.Unknown;
            CmdParamsShowElectronicProductCard.CurrentElectronicProductListItem = row;
            CmdParamsCloneElectronicProduct.SelectedElectronicProduct = product;
            CmdParamsEnableDisableElectronicProduct.SelectedElectronicProduct = product;
            CmdParamsDeleteSelectedElectronicProduct.SelectedElectronicProduct = product == null ? null : item;
            CmdParamsSelectOptionsExportElectronicProduct.SelectedElectronicProduct = row;
        }

        public override void Dispose()
        {
            Frame = null;
            _contextMenu.Dispose();
            base.Dispose();
        }
    }
}
