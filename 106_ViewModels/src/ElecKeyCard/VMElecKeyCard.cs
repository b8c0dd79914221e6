using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using Optional;
using UIModel;
using ViewModels.Base;

namespace ViewModels.ElecKeyCard
{
    /// <summary>
    /// The card of the key selected in a key list: loads the key each time the list asks to show
    /// it, with the reprogram and delete commands the screen offers.
    /// </summary>
    public class VMElecKeyCard : VMLanguage
    {
        private readonly IClassFactory _classFactory;
        private readonly SubscriptionCache _subscriptionCache;
        private IElectronicKey _electronicKey;

        public VMElecKeyCard(IClassFactory classFactory, Option<IContextOptionCommand> reprogramKey, Option<IContextOptionCommand> deleteSelected)
        {
            _classFactory = classFactory;
            CmdReprogramKey = reprogramKey.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsReprogramKey = reprogramKey.Map(c => c.CommandParameter).ValueOr((object)null);
            CmdDelete = deleteSelected.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsDelete = deleteSelected.Map(c => c.CommandParameter).ValueOr((object)null);
            _subscriptionCache = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptionCache.Subscribe<ShowSimpleKeyCardInListMessage>(m => ElectronicKey = KeysService.GetElectronicKeyByID(m.KeyId));
        }

        public IElectronicKey ElectronicKey
        {
            get => _electronicKey;
            private set
            {
                _electronicKey = value;
                Changed(nameof(ElectronicKey));
            }
        }

        public ICommand CmdReprogramKey { get; }

        public object CmdParamsReprogramKey { get; }

        public ICommand CmdDelete { get; }

        public object CmdParamsDelete { get; }

        private IElectronicKeysService KeysService
        {
            get
            {
                var serviceManager = _classFactory.Managers.ServiceManager();
                return serviceManager.GetService<IElectronicKeysService>(serviceManager.GetService<IApplicationContextService>().Systems.OpenedSystems.ActiveSystem);
            }
        }

        public override void Dispose()
        {
            _subscriptionCache.UnsubscribeAll();
            base.Dispose();
        }
    }
}
