using System.Threading.Tasks;
using Commands.AdminTool;
using Commands.CmdParameters.AdminTool;
using Interfaces.ClassFactory;
using Interfaces.Services;
using Interfaces.Services.ConfigurationService;
using MessagesManager.Messages.ElectronicProducts.ElectronicProducts;
using Types.ElectronicProducts;
using Types.General;
using UIModel;
using ViewModels.Base;

namespace ViewModels.ElectronicProducts.ElectronicProductCard
{
    /// <summary>
    /// The card of the electronic products an installation uses for each kind of key and cylinder:
    /// it shows the ones the configuration holds (again once they are saved), offers the choice of another one of each kind
    /// on the product selection card, which hands it back, and saves them.
    /// </summary>
    public class VMPreSelectedElectronicProductsCard : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptions;

        public VMPreSelectedElectronicProductsCard(IClassFactory classFactory)
        {
            _classFactory = classFactory;
            CmdSelectAAKeyElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectAAKeyElectronicProduct>();
            CmdSelectCLIQGoKeyElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectCLIQGoKeyElectronicProduct>();
            CmdSelectCLIQGoCylinderElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectCLIQGoCylinderElectronicProduct>();
            CmdSelectCKeyElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectCKeyElectronicProduct>();
            CmdSelectDynamicKeyElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectDynamicKeyElectronicProduct>();
            CmdSelectNormalKeyElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectNormalKeyElectronicProduct>();
            CmdSelectCylinderElectronicProduct = classFactory.Commands.ResolveCommand<CmdSelectCylinderElectronicProduct>();
            CmdSavePreSelectedElectronicProducts = classFactory.Commands.ResolveCommand<CmdSavePreSelectedElectronicProducts>();
            _subscriptions = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptions.Subscribe<ElectronicProductWasSelectedMessage>(OnElectronicProductWasSelected);
            _subscriptions.Subscribe<PreSelectedElectronicProductSavedMessage>(m => Loading = LoadAsync(Configuration.GetConfigurationDataPreselectedElectronicProductsAsync()));
            Loading = LoadAsync(Configuration.GetConfigurationDataPreselectedElectronicProductsAsync());
        }

        private IConfigurationService Configuration => _classFactory.Managers.ServiceManager().GetService<IConfigurationService>();

        /// <summary>
        /// The products of each kind, as they are saved.
        /// </summary>
        public CmdParamsSavePreSelectedElectronicProducts CmdParamsSavePreSelectedElectronicProducts { get; } = new CmdParamsSavePreSelectedElectronicProducts { Mode = UIBehaviour.Edit };

        /// <summary>
        /// The products the configuration held when the card was opened.
        /// </summary>
        public IConfigurationDataPreselectedElectronicProducts Stored { get; private set; }

        /// <summary>
        /// Ends once the products held are shown; they are read again once saved.
        /// </summary>
        public Task Loading { get; private set; }

        public CmdSelectAAKeyElectronicProduct CmdSelectAAKeyElectronicProduct { get; }

        public CmdSelectCLIQGoKeyElectronicProduct CmdSelectCLIQGoKeyElectronicProduct { get; }

        public CmdSelectCLIQGoCylinderElectronicProduct CmdSelectCLIQGoCylinderElectronicProduct { get; }

        public CmdSelectCKeyElectronicProduct CmdSelectCKeyElectronicProduct { get; }

        public CmdSelectDynamicKeyElectronicProduct CmdSelectDynamicKeyElectronicProduct { get; }

        public CmdSelectNormalKeyElectronicProduct CmdSelectNormalKeyElectronicProduct { get; }

        public CmdSelectCylinderElectronicProduct CmdSelectCylinderElectronicProduct { get; }

        public CmdSavePreSelectedElectronicProducts CmdSavePreSelectedElectronicProducts { get; }

        private async Task LoadAsync(Task<IConfigurationDataPreselectedElectronicProducts> reading)
        {
            Stored = await reading;
            CmdParamsSavePreSelectedElectronicProducts products = CmdParamsSavePreSelectedElectronicProducts;
            products.AAKeyElectronicProduct = Stored.AAKeyElectronicProduct;
            products.CLIQGo_KeyElectronicProduct = Stored.CLIQGo_KeyElectronicProduct;
            products.CLIQGo_CylinderElectronicProduct = Stored.CLIQGo_CylinderElectronicProduct;
            products.CKeyElectronicProduct = Stored.CKeyElectronicProduct;
            products.DynamicKeyElectronicProduct = Stored.DynamicKeyElectronicProduct;
            products.NormalKeyElectronicProduct = Stored.NormalKeyElectronicProduct;
            products.CylinderElectronicProduct = Stored.CylinderElectronicProduct;
            Changed(nameof(CmdParamsSavePreSelectedElectronicProducts));
        }

        /// <summary>
        /// The product chosen takes the place of the one of its kind.
        /// </summary>
        private void OnElectronicProductWasSelected(ElectronicProductWasSelectedMessage message)
        {
            CmdParamsSavePreSelectedElectronicProducts products = CmdParamsSavePreSelectedElectronicProducts;
            switch (message.PreselectedElectronicProductType)
            {
                case PreselectedElectronicProductType.AAKey: products.AAKeyElectronicProduct = message.ElectronicProduct; break;
                case PreselectedElectronicProductType.CLIQGoKey: products.CLIQGo_KeyElectronicProduct = message.ElectronicProduct; break;
                case PreselectedElectronicProductType.CLIQGoCylinder: products.CLIQGo_CylinderElectronicProduct = message.ElectronicProduct; break;
                case PreselectedElectronicProductType.CKey: products.CKeyElectronicProduct = message.ElectronicProduct; break;
                case PreselectedElectronicProductType.DynamicKey: products.DynamicKeyElectronicProduct = message.ElectronicProduct; break;
                case PreselectedElectronicProductType.NormalKey: products.NormalKeyElectronicProduct = message.ElectronicProduct; break;
                case PreselectedElectronicProductType.Cylinder: products.CylinderElectronicProduct = message.ElectronicProduct; break;
            }

            Changed(nameof(CmdParamsSavePreSelectedElectronicProducts));
        }

        protected override void Dispose(bool disposing) => _subscriptions.UnsubscribeAll();
    }
}
