using System.Windows.Input;
using Interfaces.ClassFactory;
using Interfaces.Entities.Systems;
using Interfaces.Services;
using Interfaces.UI.ContextOptions;
using Messages.KeyList;
using Optional;
using UIModel;
using ViewModels.Base;

namespace ViewModels.Groups
{
    /// <summary>
    /// The card of the key group selected in the group list: loads the group each time the list
    /// asks to show it, and offers marking all its keys for programming.
    /// </summary>
    public class VMKeyGroupCard : VMLanguage
    {
        private readonly IKeyGroupsService _keyGroupsService;
        private readonly SubscriptionCache _subscriptionCache;
        private IKeyGroup _keyGroup;

        public VMKeyGroupCard(IClassFactory classFactory, IKeyGroupsService keyGroupsService, IElectronicKeysService electronicKeysService, Option<IContextOptionCommand> markAllForProgramming)
        {
            _keyGroupsService = keyGroupsService;
            CmdMarkAllForProgramming = markAllForProgramming.Map(c => c.Command).ValueOr((ICommand)null);
            CmdParamsMarkAllForProgramming = markAllForProgramming.Map(c => c.CommandParameter).ValueOr((object)null);
            _subscriptionCache = new SubscriptionCache(classFactory.Managers.MessageManager());
            _subscriptionCache.Subscribe<ShowSimpleKeyGroupCardInListMessage>(m => KeyGroup = _keyGroupsService.GetKeyGroupByID(m.KeyGroupId, true));
        }

        public IKeyGroup KeyGroup
        {
            get => _keyGroup;
            private set
            {
                _keyGroup = value;
                Changed(nameof(KeyGroup));
            }
        }

        public ICommand CmdMarkAllForProgramming { get; }

        public object CmdParamsMarkAllForProgramming { get; }

        public override void Dispose()
        {
            _subscriptionCache.UnsubscribeAll();
            base.Dispose();
        }
    }
}
