/*
 * Drives the key groups list on the system card. Up front it builds one key group card view model
 * and frame, registers the group section's top menu, resolves the create, range and delete
 * commands, and keeps the list in step with key group messages. Reading Frame while a group is
 * selected also sends a message to show that group's card, and selection changes re-announce
 * Frame, so a new selection both swaps in the frame and requests its card. Created groups reset
 * the list and select its last item, deletions clear the keys selection and the group's
 * programming marks before a refresh, and updates patch matching rows in place. Dispose disposes
 * the list and selection, removes the frame view models, drops every subscription and clears the
 * programming observer.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.Commands;
using Interfaces.Entities;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.KeyList;
using MessagesManager.Messages.Main;
using Optional;
using Optional.Unsafe;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyGroupList;
using Messages.KeyList;
using UIModel;
using Commands;
using Commands.Base;
using Commands.Systems;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Systems;
using OnlineSOs.Enumerations;
using Types.Entities;
using Types.General;
using Types.Views;
using Interfaces.ClassFactory.Parts;
using ViewModels.Groups;

namespace ViewModels.Frames
{
    public class KeyGroupsPanel : NotifyPropertyChangedBase, IGroupsPanel<KeyGroupListItemViewModel>, System.IDisposable
    {
        private readonly IClassFactory _classFactory;
        private readonly IMessageManager _messageManager;
        private readonly ISelectableDataSource _keysSelectableDataSource;
        private readonly SubscriptionCache _subscriptionCache;
        private readonly ISystemContext _systemContext;
        private readonly IApplicationContextService _applicationContextService;
        private readonly ISimpleTopMenuService _simpleTopMenuService;
        private readonly IClassFactoryFrames _classFactoryFrames;
        private readonly ViewModels.Frames.KeyList.MarkForProgrammingElectronicKeyObserver _markForProgrammingElectronicKeyObserver;
        /// <summary>
        /// The single key group details frame, generated once in the constructor and returned for
        /// every selected group.
        /// </summary>
        private readonly UserControl _groupFrame;

        public ListViewModel<GroupSortingField> List { get; }
        public GroupsSelection GroupsSelection { get; }
        public ICommand CmdCreateNewGroup { get; }
        public object CmdParamsCreateNewGroup { get; }
        public ICommand CmdCreateGroupRange { get; }
        public object CmdParamsCreateGroupRange { get; }
        public ICommandBase DeleteSelectedGroup { get; }
        
        public Option<KeyGroupListItemViewModel> SelectedItem => (List.DataSource.SelectedItem as KeyGroupListItemViewModel).SomeNotNull();

        /// <summary>
        /// The getter has a side effect: each read with a selection sends
        /// ShowSimpleKeyGroupCardInListMessage, so any binding re-read of Frame also requests the
        /// card of the current group.
        /// </summary>
        public UserControl Frame => SelectedItem.Match(g =>
            {
                ShowFrame(g.Id);
                return _groupFrame;
            },
            () => null);

        public KeyGroupsPanel(
            IClassFactory classFactory,
            IMessageManager messageManager,
            IKeyGroupsActions keyGroupsActions,
            ListViewModel<GroupSortingField> list,
            GroupsSelection groupsSelection,
            ISelectableDataSource keysSelectableDataSource,
            ISystemContext systemContext,
            IElectronicKeysService electronicKeysService,
            IApplicationContextService applicationContextService,
            ViewModels.Frames.KeyList.MarkForProgrammingElectronicKeyObserver markForProgrammingElectronicKeyObserver)
        {
            _classFactory = classFactory;
            _messageManager = messageManager;
            _keysSelectableDataSource = keysSelectableDataSource;
            _systemContext = systemContext;
            _applicationContextService = applicationContextService;
            _markForProgrammingElectronicKeyObserver = markForProgrammingElectronicKeyObserver;
            
            var serviceManager = classFactory.Managers.ServiceManager();
            _simpleTopMenuService = serviceManager.GetService<ISimpleTopMenuService>();
            List = list;
            GroupsSelection = groupsSelection;
            _subscriptionCache = new SubscriptionCache(_messageManager);
            // SubscribeToMessages hooks List's events, and SetupContextOptions reads the system,
            // application context and top menu fields, so both calls must follow the assignments
            // above.
            SubscribeToMessages();
            SetupContextOptions();
            var keyGroupsService = serviceManager.GetService<IKeyGroupsService>(systemContext);
            var contextOptionCommandsService = serviceManager.GetService<IContextOptionCommandsService>();
            var groupVM = CreateVmKeyGroupCard( classFactory,  keyGroupsService,electronicKeysService, contextOptionCommandsService);
            _classFactoryFrames = _classFactory.Frames;
            // The frame is generated around the card view model and cast to UserControl; the cast
            // throws if the factory returns another type.
            _groupFrame = (UserControl)_classFactoryFrames.Generate(FrameType.KeyGroupDetailsFrame, groupVM);
            // The create-group command and its parameter come from the context option registry.
            // The parameter is cast to CmdParamsCreateNewKeyGroup, which throws if it is another
            // type, and is then given this system context.
            var createGroupCmd = _classFactory.Managers.ServiceManager().GetService<IContextOptionCommandsService>().GetContextOptionCommand(ContextOptionType.SystemCardCreateKeyGroup);
            CmdCreateNewGroup = createGroupCmd.Command;
            var CmdCreateNewGroupParam = (CmdParamsCreateNewKeyGroup)createGroupCmd.CommandParameter;
            CmdCreateNewGroupParam.SystemContext = systemContext;
            CmdParamsCreateNewGroup = CmdCreateNewGroupParam;
            // The range command is resolved from the command factory and paired with a fresh
            // parameter object bound to the system context.
            CmdCreateGroupRange = classFactory.Commands.ResolveCommand<CmdShowExpandElementsCard>();
            CmdParamsCreateGroupRange = new CmdParamsShowExpandElements
            {
                SystemContext = systemContext
            };
            // Deletion is allowed only with a group selected on a system that is not imported; for
            // example, a selected group on an imported system leaves the command disabled.
            // OnSelectedGroupChanged re-evaluates this check, and the delete uses the id of the
            // selection at execution time.
            DeleteSelectedGroup = RelayCommand.CreateFromAsync(_ => SelectedItem.HasValue && !systemContext.System.IsImported,
               _ => keyGroupsActions.DeleteKeyGroupAsync(SelectedItem.ValueOrFailure().Id));
        }

        public void Dispose()
        {
            List.Dispose();
            GroupsSelection.Dispose();
            _classFactoryFrames.RemoveViewModel(Frame);
            _classFactoryFrames.RemoveViewModel(_groupFrame);
            UnsubscribeFromMessages();
            _markForProgrammingElectronicKeyObserver.Clear();
        }

        private void SubscribeToMessages()
        {
            _subscriptionCache.Subscribe<KeyGroupUpdatedMessage>(OnKeyGroupUpdated);
            _subscriptionCache.Subscribe<KeyGroupCreatedMessage>(OnKeyGroupCreated);
            _subscriptionCache.Subscribe<KeyGroupRangeCreatedMessage>(OnKeyGroupRangeCreate);
            _subscriptionCache.Subscribe<KeyGroupDeletedMessage>(OnKeyGroupDeleted);
            List.DataSource.Source.PageChanged += OnGroupsPageChanged;
            List.DataSource.SelectedItemChanged += OnSelectedGroupChanged;
        }

        private void UnsubscribeFromMessages()
        {
            _subscriptionCache.UnsubscribeAll();
            List.DataSource.Source.PageChanged -= OnGroupsPageChanged;
            List.DataSource.SelectedItemChanged -= OnSelectedGroupChanged;
        }

        private void OnKeyGroupCreated(KeyGroupCreatedMessage b)
        {
            OnGroupsCreated();
        }

        private void OnKeyGroupRangeCreate(KeyGroupRangeCreatedMessage b)
        {
            OnGroupsCreated();
        }

        private void OnKeyGroupDeleted(KeyGroupDeletedMessage msg)
        {
            // The keys list selection is cleared and the deleted group's id is removed from the
            // programming-mark observer before the groups list reloads.
            _keysSelectableDataSource.SelectedItem = null;
            _markForProgrammingElectronicKeyObserver.RemoveGroup(msg.GroupId);
            List.DataSource.Refresh();
        }
        
        private void OnGroupsCreated()
        {
            // Single and range creation share this path: the list is reset rather than just
            // refreshed, and its very last item is selected afterwards.
            List.Reset();
            List.DataSource.SelectVeryLastItem();
        }

        private void OnGroupsPageChanged(object sender, System.EventArgs e)
        {
            // TotalItemCount goes into NumGroups before the status bar refresh is requested.
            _systemContext.NumGroups = List.DataSource.Source.TotalItemCount;
            _messageManager.Send(new RefreshBottomStatusBarMessage(false));
        }

        private void SetupContextOptions()
        {
            // The restriction criteria for the group section menu are built from the installation
            // type, the authenticated user's type and the system type.
            var criteria = _classFactory.Services.Customization.GenerateUIRestrictionCriteriaFromContextOptionsCollection(
                ContextOptionsCollectionType.SystemCardGroupSectionKey,
                _applicationContextService.Installation.InstallationType,
                _applicationContextService.User.AuthenticatedUser.UserType,
                _systemContext.System.SystemType);
            _simpleTopMenuService.AddSimpleTopMenu(ContextOptionsCollectionType.SystemCardGroupSectionKey, criteria, true);
        }

        private static VMKeyGroupCard CreateVmKeyGroupCard(IClassFactory classFactory, IKeyGroupsService keyGroupsService, IElectronicKeysService electronicKeysService, IContextOptionCommandsService contextOptionCommandsService)
        {
            // If the registry returns no mark-all-for-programming command, SomeNotNull passes None
            // to the card rather than null.
            var keyToBeProgrammedCommand = contextOptionCommandsService.GetContextOptionCommand(ContextOptionType.ContextMenuMarkAllForProgramming).SomeNotNull();
            return new VMKeyGroupCard(classFactory, keyGroupsService, electronicKeysService, keyToBeProgrammedCommand);
        }
        private void OnSelectedGroupChanged(object _, System.EventArgs __)
        {
            // Raising Frame makes bindings re-read it, which also requests the new group's card
            // through ShowFrame. The delete command's enabled state is then re-evaluated for the
            // new selection.
            OnPropertyChanged(nameof(Frame));
            DeleteSelectedGroup.Refresh();
        }

        private void OnKeyGroupUpdated(KeyGroupUpdatedMessage message)
        {
            // Only a non-null group is applied, but the end message is sent in both cases.
            if (message.KeyGroup != null) UpdateItemFrom(message.KeyGroup);
            _messageManager.Send(new ElectronicKeyUpdatedEndMessage());
        }

        private void UpdateItemFrom(IKeyGroup keyGroup)
        {
            // Every row with a matching id is refilled, not only the first, and rows that are not
            // key group items are skipped.
            foreach (var o in List.DataSource.Source)
            {
                var item = o as KeyGroupListItemViewModel;
                if (item != null && item.Id == keyGroup.ID) item.FillFrom(keyGroup);
            }
        }
        public void Refresh()
        {
            List.DataSource.Refresh();
        }

        public void ShowFrame(int groupId)
        {
            _messageManager.Send(new ShowSimpleKeyGroupCardInListMessage(groupId, UIBehaviour.RefreshFrame));
        }
    }
}
