using Commands.CmdParameters.ElectronicProducts.ElectronicProducts;
using Commands.ElectronicProducts.ElectronicProducts;
using Interfaces.ClassFactory;
using Interfaces.Entities.ElectronicProducts;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.Managers;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ElectronicProducts.ElectronicProducts;
using LoadOnDemandControllers;
using Messages.ElectronicProducts.ElectronicProducts;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts.ElectronicProductList;
using Types.Entities.Users;
using Types.General;
using Types.Views;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Frames.ElectronicProducts
{
    /// <summary>
    /// The electronic product list frame: a header for each kind of product, opening onto the
    /// products its load-on-demand controller reads. A header offers an administrator a new
    /// product of its kind; the product selected shows in its card beside the list, is cloned,
    /// enabled or disabled, or deleted. The products an installation may use are chosen on the
    /// preselected products card. The list is read again when a product is created, changed or
    /// deleted.
    /// </summary>
    public class VMFElectronicProductList : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly bool _isAdministrator;
        private readonly SubscriptionCache _subscriptions;
        private IElectronicProductListItemMultiLevel _selectedItem;
        private object _frame;

        public VMFElectronicProductList(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            var user = classFactory.Managers.ServiceManager().GetService<IApplicationContextService>().User.AuthenticatedUser;
            _isAdministrator = user != null && user.UserType.IsAdmin();
            Load();
            CmdShowElectronicProductCard = classFactory.Commands.ResolveCommand<CmdShowElectronicProductCard>();
            CmdCloneElectronicProduct = classFactory.Commands.ResolveCommand<CmdCloneElectronicProduct>();
            CmdEnableDisableElectronicProduct = classFactory.Commands.ResolveCommand<CmdEnableDisableElectronicProduct>();
            CmdDeleteSelectedElectronicProduct = classFactory.Commands.ResolveCommand<CmdDeleteSelectedElectronicProduct>();
            CmdRefreshElectronicProductList = classFactory.Commands.ResolveCommand<CmdRefreshElectronicProductList>();
            CmdParamsCloneElectronicProduct = new CmdParamsCloneElectronicProduct { IsAuthorized = _isAdministrator };
            CmdParamsDeleteSelectedElectronicProduct = new CmdParamsDeleteSelectedElectronicProduct { IsAuthorized = _isAdministrator };
            CmdShowPreSelectedElectronicProducts = classFactory.Commands.ResolveRelayCommand(parameter => true,
                parameter => classFactory.Managers.ActionManager().CustomizationActions.ShowFrame(FrameType.MultipleElectronicProductCard));
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<ShowSimpleElectronicProductCardInListMessage>(m => ShowCard());
            _subscriptions.Subscribe<ElectronicProductCreatedMessage>(m => Reload());
            _subscriptions.Subscribe<ElectronicProductChangedMessage>(m => Reload());
            _subscriptions.Subscribe<ElectronicProductDeletedMessage>(m => Reload());
            _subscriptions.Subscribe<RefreshElectronicProductListMessage>(m => Reload());
            _subscriptions.Subscribe<ElectronicProductNodeSelectedMessage>(m => SelectedItem = m.ItemMultiLevel);
        }

        public LoadOnDemandControllerElectronicProducts List { get; private set; }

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
                    _classFactory.Frames.RemoveViewModel(_frame);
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

        /// <summary>
        /// Opens the card of the products an installation may use.
        /// </summary>
        public IRelayCommand CmdShowPreSelectedElectronicProducts { get; }

        /// <summary>
        /// A header or a product; only a product is handed to the commands that act on one.
        /// </summary>
        public IElectronicProductListItemMultiLevel SelectedItem
        {
            get => _selectedItem;
            set
            {
                _selectedItem = value;
                IElectronicProductListItem row = value?.ElectronicProductListItem;
                IElectronicProductListItem product = row?.Item is IElectronicProduct ? row : null;
                CmdParamsShowElectronicProductCard.ElectronicProduct = product?.Item;
                CmdParamsShowElectronicProductCard.ItemType = row?.ItemType ?? ElectronicProductListItemType.Unknown;
                CmdParamsShowElectronicProductCard.CurrentElectronicProductListItem = row;
                CmdParamsCloneElectronicProduct.SelectedElectronicProduct = product;
                CmdParamsEnableDisableElectronicProduct.SelectedElectronicProduct = product;
                CmdParamsDeleteSelectedElectronicProduct.SelectedElectronicProduct = product == null ? null : value;
                Changed(nameof(SelectedItem));
            }
        }

        private void ShowCard()
        {
            Frame = _classFactory.Frames.Generate(FrameType.ElectronicProductCard);
        }

        private void Load()
        {
            List = new LoadOnDemandControllerElectronicProducts(_classFactory, _isAdministrator);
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
            Frame = null;
            List.Dispose();
            base.Dispose();
        }
    }
}
