/*
 * Drives the key list frame: it keeps a load-on-demand window of keys for the active system, wires
 * the create, delete, expand and reprogram commands to it, and keeps the current selection in step
 * with the application context. Nearly every change arrives as a bus message (key created, range
 * created, updated, programmed, deleted, list refresh, system change), and each handler updates
 * the controller's visible window and then picks a new SelectedCKey. Two pieces of state are
 * shared through the application context service: SelectedListItems.SelectedCKey holds the
 * selection, and SelectedListProgramItems.SelectedCKeys holds the keys marked to program. That
 * dictionary is keyed by ID, and its string value is the ID negated for CLIQ Connect keys. The
 * first load runs when something reads LoadOnDemandController while the controller is still
 * uninitialized; that read sends CKeyListLoadedMessage, and OnCKeyListLoaded fills the window and
 * restores the selection.
 */
using Commands.Base;
using Commands.CKeyList;
using Commands.CmdParameters.Lists.CKeyList;
using Commands.CmdParameters.Programming;
using Commands.CmdParameters.Systems;
using Commands.KeyList;
using Commands.Programming;
using Commands.Systems;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.Controls;
using Interfaces.Entities.CLIQ;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.CKeyList;
using Interfaces.UI.ContextOptions;
using Interfaces.UI.Restrictions;
using LoadOnDemandControllers;
using Messages;
using Messages.General;
using Messages.LoadOnDemand;
using MessagesManager.Messages.CKeyList;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Main;
using MessagesManager.Messages.Programming;
using MessagesManager.Messages.SystemLoader;
using MessagesManager.Messages.Systems;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Types;
using Types.Entities.Systems;
using Types.General;
using Types.List;
using Types.Services.Customization.DataTemplates;
using Types.Services.Customization.Styles;
using Types.Views;
using Utilities;
using ViewModels.Base;

namespace ViewModels.Frames
{
    /// <summary>
    /// The only constructor argument is the class factory; almost every other dependency is
    /// resolved from it lazily on first use and cached in the fields below.
    /// </summary>
    public class VMFCKeyList : VMLanguage
    {
        // IoC
        private readonly IClassFactory _classFactory;

        #region Services

        private IServiceManager _serviceManager;
        private IMessageManager _messageManager;

        #endregion Services

        #region Class Factory

        private IClassFactoryCommands _classFactoryCommands;
        private IApplicationContextService _applicationContextService;
        private IContextOptionCommandsService _contextOptionCommandsService;
        private IClassFactoryFrames _classFactoryFrames;
        private ICKeysService _cKeysService;
        private ISystemContext _systemContext;
        /// <summary>
        /// Backing field for SelectedCKey; it is also published to
        /// ApplicationContextService.SelectedListItems so the selection can be restored after the
        /// list reloads.
        /// </summary>
        private ICKeyListItem _selectedCKey;
        private IClassFactoryDataTemplateSelectors _classFactoryDataTemplateSelectors;
        /// <summary>
        /// Both selectors are typed as object, set once by SetupTemplateSelector and handed to the
        /// view unchanged.
        /// </summary>
        private object _dataTemplateSelector;
        private object _styleSelector; // Row style
        private IClassFactoryCellStyleSelectors _classFactoryCellStyleSelectors;
        private IClassFactoryStyleSelectors _classFactoryStyleSelectors;
        /// <summary>
        /// Reset to false on an active system change; OnSystemSectionLoaded does nothing while it
        /// is true.
        /// </summary>
        private bool _dataLoaded;
        private ISimpleTopMenuService _simpleTopMenuService;
        public bool Loading;

        #endregion Class Factory

        #region Commands
        private CmdDeleteSelectedCKey _cmdDeleteSelectedCKey;
        #endregion Commands

        #region Variables
        // View
        private object _frame;
        /// <summary>
        /// Replaced by a fresh instance whenever the active system changes, so code must not hold
        /// on to an old reference across that message.
        /// </summary>
        private LoadOnDemandControllerCKeyList _loadOnDemandController;
        /// <summary>
        /// Index inside the visible window, not in the whole list; the absolute position is this
        /// index plus the controller's Position, and -1 means no row.
        /// </summary>
        private int _selectedIndexKey;
        private ObservableCollection<object> _selectedCKeys = new ObservableCollection<object>();
        private double _availableSpace;
        /// <summary>
        /// True for the whole body of OnCKeyListLoaded, await included; both that handler and the
        /// LoadOnDemandController getter test it, so a load already in progress is not started
        /// again.
        /// </summary>
        private bool _initializating;
        /// <summary>
        /// While true, the SelectedCKey setter does not write the selection back to the application
        /// context, so a restore does not overwrite the value it is restoring from.
        /// </summary>
        private bool _recoveringSelection;
        /// <summary>
        /// True only while OnCKeyListLoaded is rebuilding the window; exposed read-only through
        /// ResetScroll.
        /// </summary>
        private bool _resetScroll = false;
        private CmdRefreshCKeyList _cmdRefreshCKeyList;
        private IDesktopAlertManager _desktopAlertManager;
        private CmdParamsShowCKeyProgrammingCard _cmdParamsProgramCKey;
        /// <summary>
        /// When true, clearing the selection falls back to the first visible row, and card messages
        /// in SendShowMessageWithDelay are spaced 500 ms apart.
        /// </summary>
        private bool _keyboardSelected;
        /// <summary>
        /// Set by OnCKeyDeleted so that a null selection that follows jumps to the first visible
        /// row; cleared as soon as the window has any items.
        /// </summary>
        private bool _deleteSelectedIndex;
        /// <summary>
        /// While true, every write to SelectedCKey is ignored; it is held only around RemoveItem in
        /// OnCKeyDeleted.
        /// </summary>
        private bool _deletetingSelectedIndex;
        /// <summary>
        /// Latest item waiting to be shown in the card; null means no send loop is running in
        /// SendShowMessageWithDelay.
        /// </summary>
        private ICKeyListItem _showItem;
        /// <summary>
        /// True while AddCKeyToTheList is changing the window; cleared before that method raises
        /// its own visual refresh.
        /// </summary>
        private bool _waitToRefreshVisual;
        #endregion Variables

        /// <summary>
        /// SetupVariables runs before the other setup steps because it creates the controller and
        /// frame they use, and SetupCommands must assign every command parameter before its closing
        /// RefreshCommands writes into them.
        /// </summary>
        public VMFCKeyList(IClassFactory classFactory)
        {
            _classFactory = classFactory;

            SubscribeToMessages();
            SetupVariables();
            SetupContextOptions();
            SetupCommands();
            SetupTemplateSelector();
        }

        /// <summary>
        /// The first call goes through the LoadOnDemandController property, so if the controller
        /// was never initialized a CKeyListLoadedMessage is sent here while the handlers are still
        /// subscribed; unsubscribing comes after.
        /// </summary>
        public override void Dispose()
        {
            LoadOnDemandController.Dispose();
            DisposeFramesViewModel();
            UnsubscribeFromMessages();
            base.Dispose();
        }

        private IDesktopAlertManager DesktopAlertManager
        {
            get
            {
                if (_desktopAlertManager == null)
                {
                    _desktopAlertManager = _classFactory.General.Misc.GenerateDesktopAlertManager();
                }
                return _desktopAlertManager;
            }
        }

        private IClassFactoryFrames ClassFactoryFrames
        {
            get
            {
                if (_classFactoryFrames == null)
                {
                    _classFactoryFrames = _classFactory.Frames;
                }
                return _classFactoryFrames;
            }
        }

        private IServiceManager ServiceManager
        {
            get
            {
                if (_serviceManager == null)
                {
                    _serviceManager = _classFactory.Managers.ServiceManager();
                }
                return _serviceManager;
            }
        }

        private IMessageManager MessageManager
        {
            get
            {
                if (_messageManager == null)
                {
                    _messageManager = _classFactory.Managers.MessageManager();
                }
                return _messageManager;
            }
        }

        private IClassFactoryCommands ClassFactoryCommands
        {
            get
            {
                if (_classFactoryCommands == null)
                {
                    _classFactoryCommands = _classFactory.Commands;
                }
                return _classFactoryCommands;
            }
        }

        private IClassFactoryDataTemplateSelectors ClassFactoryDataTemplateSelectors
        {
            get
            {
                if (_classFactoryDataTemplateSelectors == null)
                {
                    _classFactoryDataTemplateSelectors = _classFactory.DataTemplateSelectors;
                }
                return _classFactoryDataTemplateSelectors;
            }
        }

        public IApplicationContextService ApplicationContextService
        {
            get
            {
                if (_applicationContextService == null)
                {
                    _applicationContextService = ServiceManager.GetService<IApplicationContextService>();
                }
                return _applicationContextService;
            }
        }

        private IContextOptionCommandsService ContextOptionCommandsService
        {
            get
            {
                if (_contextOptionCommandsService == null)
                {
                    _contextOptionCommandsService = ServiceManager.GetService<IContextOptionCommandsService>();
                }
                return _contextOptionCommandsService;
            }
        }

        /// <summary>
        /// Resolved for the current SystemContext; OnActiveSystemChanged sets the field to null so
        /// the next read binds the service to the new system.
        /// </summary>
        private ICKeysService CKeysService
        {
            get
            {
                if (_cKeysService == null)
                {
                    _cKeysService = ServiceManager.GetService<ICKeysService>(SystemContext);
                }
                return _cKeysService;
            }
        }

        /// <summary>
        /// The first read caches whatever system is active at that moment; after that only
        /// OnActiveSystemChanged replaces the cached context.
        /// </summary>
        private ISystemContext SystemContext
        {
            get
            {
                if (_systemContext == null)
                {
                    _systemContext = ApplicationContextService.Systems.OpenedSystems.ActiveSystem;
                }
                return _systemContext;
            }
        }

        private IClassFactoryCellStyleSelectors ClassFactoryCellStyleSelectors
        {
            get
            {
                if (_classFactoryCellStyleSelectors == null)
                {
                    _classFactoryCellStyleSelectors = _classFactory.CellStyleSelectors;
                }
                return _classFactoryCellStyleSelectors;
            }
        }

        private IClassFactoryStyleSelectors ClassFactoryStyleSelectors
        {
            get
            {
                if (_classFactoryStyleSelectors == null)
                {
                    _classFactoryStyleSelectors = _classFactory.StyleSelectors;
                }
                return _classFactoryStyleSelectors;
            }
        }

        private ISimpleTopMenuService SimpleTopMenuService
        {
            get
            {
                if (_simpleTopMenuService == null)
                {
                    _simpleTopMenuService = ServiceManager.GetService<ISimpleTopMenuService>();
                }
                return _simpleTopMenuService;
            }
        }

        /// <summary>
        /// Read by the SelectedCKey setter and by SendShowMessageWithDelay; setting it raises a
        /// change notification.
        /// </summary>
        public bool KeyboardSelected
        {
            get => _keyboardSelected;
            set
            {
                _keyboardSelected = value;
                Changed(nameof(KeyboardSelected));
            }
        }

        public bool ResetScroll => _resetScroll;

        public CmdRefreshCKeyList CmdRefreshCKeyList
        {
            get => _cmdRefreshCKeyList;
            set => _cmdRefreshCKeyList = value;
        }

        public double AvailableSpace
        {
            set => _availableSpace = value;
        }

        /// <summary>
        /// The setter stores any value without a range check; callers use -1 for no row and
        /// otherwise expect an index into VisibleItems.
        /// </summary>
        public int SelectedIndexKey
        {
            get => _selectedIndexKey;
            set
            {
                _selectedIndexKey = value;
                Changed(nameof(SelectedIndexKey));
            }
        }

        /// <summary>
        /// Reports true when either this view model or the controller's
        /// RecoveringSelectionImpersonate flag is set; the setter changes only the local flag.
        /// </summary>
        public bool RecoveringSelection
        {
            get
            {
                if (_loadOnDemandController != null && _loadOnDemandController.RecoveringSelectionImpersonate)
                {
                    return true;
                }
                return _recoveringSelection;
            }
            set
            {
                _recoveringSelection = value;
                Changed(nameof(RecoveringSelection));
            }
        }

        /// <summary>
        /// Reading this property has a side effect: when the controller is not initialized, not
        /// setting up, not initializing, not in error, and no load is running here, it sends
        /// CKeyListLoadedMessage. A view binding that reads the property therefore starts the first
        /// load, and OnCKeyListLoaded sets _initializating so its own reads do not send again.
        /// </summary>
        public LoadOnDemandControllerCKeyList LoadOnDemandController
        {
            get
            {
                if (!_loadOnDemandController.Initialized && !_loadOnDemandController.SettingUXList && !_loadOnDemandController.Initializating && !_loadOnDemandController.Error && !_initializating)
                {
                    MessageManager.Send(new CKeyListLoadedMessage());
                }

                return _loadOnDemandController;
            }
        }

        public ICKeyListItem SelectedCKey
        {
            get => _selectedCKey;
            set
            {
                // A removal in progress can change the grid's selection; those writes are dropped
                // so OnCKeyDeleted can choose the next row itself.
                if (_deletetingSelectedIndex)
                {
                    return;
                }

                // A null value clears the selection; after keyboard navigation or a delete, the
                // first visible row is used instead when the window is not empty.
                if (value == null)
                {
                    _selectedCKey = value;
                    if (KeyboardSelected || _deleteSelectedIndex)
                    {
                        if (LoadOnDemandController.VisibleItems.Count > 0)
                        {
                            value = LoadOnDemandController.VisibleItems[0];
                            _deleteSelectedIndex = false;
                        }
                    }
                }

                if (LoadOnDemandController.VisibleItems.Count > 0 && _deleteSelectedIndex)
                {
                    _deleteSelectedIndex = false;
                }

                if (value != null)
                {
                    // When the item is not in the visible window, the previous _selectedIndexKey
                    // is kept.
                    int index = LoadOnDemandController.FindIndexSelectedItem(value);
                    if (index >= 0)
                    {
                        _selectedIndexKey = index;
                    }

                    // Absolute position of the selection, for example index 3 with Position 41
                    // gives LastSelectedPosition 44; a negative index clears it.
                    if (_selectedIndexKey >= 0)
                    {
                        LoadOnDemandController.LastSelectedPosition = _selectedIndexKey + LoadOnDemandController.Position;
                    }
                    else
                    {
                        LoadOnDemandController.LastSelectedPosition = null;
                    }

                    ApplicationContextService.SelectedListItems.SelectedCKey = _selectedCKey;

                    if (_selectedIndexKey >= 0)
                    {
                        LoadOnDemandController.LastSelectedPosition = _selectedIndexKey + LoadOnDemandController.Position;
                    }
                    else
                    {
                        LoadOnDemandController.LastSelectedPosition = null;
                    }

                    bool changed = false;
                    if (_selectedCKey != null)
                    {
                        if (_selectedCKey.ID != value.ID || _selectedCKey.System.Installation.ID == value.System.Installation.ID)
                        {
                            changed = true;
                        }

                        _selectedCKey = value;
                    }
                    else
                    {
                        _selectedCKey = value;
                        if (value != null)
                        {
                            changed = true;
                        }
                    }

                    // Items whose ID is 0 or less never send the card message; the task returned
                    // by the throttled send is not awaited here.
                    if (value.ID > 0 & changed)
                    {
                        SendShowMessageWithDelay(value).RunIfNotCompleted();
                    }
                }

                // The context keeps its stored selection during recovery, because the restore
                // reads from it.
                if (!RecoveringSelection)
                {
                    ApplicationContextService.SelectedListItems.SelectedCKey = _selectedCKey;
                }

                Changed(nameof(SelectedCKey));

                // RefreshCommands copies the new selection into the delete and reprogram command
                // parameters, so it must run after _selectedCKey is assigned.
                RefreshCommands();
                Changed(nameof(SelectedCKey));
            }
        }

        /// <summary>
        /// Combines rapid selection changes into few card messages. Only the first caller runs the
        /// loop; later callers just replace _showItem, and the loop sends again until _showItem
        /// stops changing. Without keyboard selection there is no await, so the loop sends once.
        /// With it, selecting A and then B and C within 500 ms shows A and then C, and B is
        /// skipped. The result is always true.
        /// </summary>
        private async Task<bool> SendShowMessageWithDelay(ICKeyListItem value)
        {
            if (_showItem == null)
            {
                _showItem = value;
                ICKeyListItem lastShowItem = null;
                while (lastShowItem != _showItem && _showItem != null)
                {
                    MessageManager.Send(new ShowSimpleCKeyCardInListMessage(_showItem.Item, UIBehaviour.ShowEditCKeyCard));
                    lastShowItem = _showItem;
                    if (KeyboardSelected)
                    {
                        await Task.Delay(500);
                    }
                }
                _showItem = null;
            }
            else
            {
                _showItem = value;
            }

            return true;
        }

        public ObservableCollection<object> SelectedCKeys
        {
            get => _selectedCKeys;
            set
            {
                _selectedCKeys = value;
                Changed(nameof(SelectedCKeys));
            }
        }

        public object DataTemplateSelector
        {
            get => _dataTemplateSelector;
            set => _dataTemplateSelector = value;
        }

        public object StyleSelector
        {
            get => _styleSelector;
            set => _styleSelector = value;
        }

        public CmdDeleteSelectedCKey CmdDeleteSelectedCKey
        {
            get => _cmdDeleteSelectedCKey;
            set => _cmdDeleteSelectedCKey = value;
        }

        public CmdCreateCKey CmdCreateCKey { get; private set; }
        public CmdParamsCreateCKey CmdParamsCreateCKey { get; private set; }

        public CmdCreateCKey CmdCreateMasterCKey { get; private set; }
        public CmdParamsCreateCKey CmdParamsCreateMasterCKey { get; private set; }

        public CmdCreateCKey CmdCreateSubMasterCKey { get; private set; }
        public CmdParamsCreateCKey CmdParamsCreateSubMasterCKey { get; private set; }

        public CmdShowCKeyProgrammingCard CmdProgramCKey { get; }
        public CmdParamsShowCKeyProgrammingCard CmdParamsProgramCKey { get => _cmdParamsProgramCKey; }

        public CmdParamsDeleteSelectedCKey CmdParamsDeleteSelectedCKey { get; private set; }

        public CmdShowExpandElementsCard CmdShowExpandElementsCard { get; private set; }
        public CmdParamsShowExpandElements CmdParamsShowExpandElements { get; private set; }

        /// <summary>
        /// Assigned only for factory installations; in any other case it and
        /// CmdParamsReprogramElement stay null.
        /// </summary>
        public CmdReprogramElement CmdReprogramElement { get; private set; }

        public CmdShowCKeyPINPUKListReport CmdShowCKeyPINPUKListReport { get; private set; }
        public CmdParamsReprogramElement CmdParamsReprogramElement { get; private set; }

        /// <summary>
        /// SetupVariables already builds the frame in the constructor, so the lazy branch runs only
        /// after the frame has been set to null.
        /// </summary>
        public object Frame
        {
            get
            {
                // Use Lazy loading to reduce startup process duration
                if (_frame == null)
                {
                    // The frame is built for FrameType.Key, while the message handlers in this
                    // class compare against FrameType.KeyList.
                    _frame = ClassFactoryFrames.Generate(FrameType.Key);
                }
                return _frame;
            }

            set
            {
                _frame = value;
                Changed(nameof(Frame));
            }
        }

        #region Properties

        /// <summary>
        /// Set before a range is created; OnCKeyListLoaded reads it, clears it, and scrolls the new
        /// window to the end of the list.
        /// </summary>
        public bool CreatingCKeyRange { get; set; }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// The load-on-demand controller is bound to the system active at construction, until
        /// another becomes active; its list setup runs before anything reads
        /// LoadOnDemandController.
        /// </summary>
        private void SetupVariables()
        {
            _loadOnDemandController = new LoadOnDemandControllerCKeyList(_classFactory, SystemContext);
            _loadOnDemandController.SetupCKeyList();
            _frame = ClassFactoryFrames.Generate(FrameType.Key);
        }

        private void SetupTemplateSelector()
        {
            _dataTemplateSelector = ClassFactoryDataTemplateSelectors.Generate(TemplatesSelector.CKeyList);
            _styleSelector = ClassFactoryStyleSelectors.Generate(StylesSelector.CKeyList);
        }

        /// <summary>
        /// The top menu's restrictions depend on installation type, user type and the current
        /// system's type; RefreshTopMenuMessage reruns this with whatever SystemContext is cached
        /// at that time.
        /// </summary>
        private void SetupContextOptions()
        {
            IUIRestrictionCriteria uIRestrictionCriteria = _classFactory.Services.Customization.GenerateUIRestrictionCriteriaFromContextOptionsCollection(ContextOptionsCollectionType.CollectionCKey, ApplicationContextService.Installation.InstallationType, ApplicationContextService.User.AuthenticatedUser.UserType, SystemContext.System.SystemType);
            SimpleTopMenuService.AddSimpleTopMenu(ContextOptionsCollectionType.CollectionCKey, uIRestrictionCriteria, true);
        }

        /// <summary>
        /// All three loader stages (system information, counters, keys) must report ready; the
        /// first stage that is not ready returns false.
        /// </summary>
        private bool IsDataReady()
        {
            var status = SystemContext.LoaderProgress.DetailedStatus;

            if (!status.IsSystemInformationReady())
            {
                return false;
            }

            if (!status.IsSystemCountersReady())
            {
                return false;
            }

            if (!status.IsCKeysReady())
            {
                return false;
            }

            return true;
        }

        private void DisposeFramesViewModel()
        {
            if (_frame != null)
            {
                ClassFactoryFrames.RemoveViewModel(_frame);
            }
        }

        /// <summary>
        /// Create, master, sub-master and delete come from the context option service as command
        /// and parameter pairs and are cast to concrete types, so a different registered type
        /// throws InvalidCastException here. Refresh, report and expand are resolved directly from
        /// the command factory.
        /// </summary>
        private void SetupCommands()
        {
            IContextOptionCommand contextOptionCommand = ContextOptionCommandsService.GetContextOptionCommand(ContextOptionType.CreateKey);
            CmdCreateCKey = (CmdCreateCKey)contextOptionCommand.Command;
            CmdParamsCreateCKey = (CmdParamsCreateCKey)contextOptionCommand.CommandParameter;

            contextOptionCommand = ContextOptionCommandsService.GetContextOptionCommand(ContextOptionType.CreateMasterKey);
            CmdCreateMasterCKey = (CmdCreateCKey)contextOptionCommand.Command;
            CmdParamsCreateMasterCKey = (CmdParamsCreateCKey)contextOptionCommand.CommandParameter;

            contextOptionCommand = ContextOptionCommandsService.GetContextOptionCommand(ContextOptionType.CreateSubmasterKey);
            CmdCreateSubMasterCKey = (CmdCreateCKey)contextOptionCommand.Command;
            CmdParamsCreateSubMasterCKey = (CmdParamsCreateCKey)contextOptionCommand.CommandParameter;

            contextOptionCommand = ContextOptionCommandsService.GetContextOptionCommand(ContextOptionType.DeleteSelectedKeys);
            CmdParamsDeleteSelectedCKey = (CmdParamsDeleteSelectedCKey)contextOptionCommand.CommandParameter;
            CmdDeleteSelectedCKey = (CmdDeleteSelectedCKey)contextOptionCommand.Command;

            CmdRefreshCKeyList = ClassFactoryCommands.ResolveCommand<CmdRefreshCKeyList>();
            CmdShowCKeyPINPUKListReport = ClassFactoryCommands.ResolveCommand<CmdShowCKeyPINPUKListReport>();

            CmdShowExpandElementsCard = ClassFactoryCommands.ResolveCommand<CmdShowExpandElementsCard>();
            CmdParamsShowExpandElements = ClassFactoryCommands.ResolveCommand<CmdParamsShowExpandElements>();

            // Reprogramming is wired only for factory installations;
            // RefreshCommandReprogramElement makes the same check before touching these members.
            if (ApplicationContextService.Installation.InstallationType.IsFactory())
            {
                contextOptionCommand = ContextOptionCommandsService.GetContextOptionCommand(ContextOptionType.ReprogramElement);
                CmdReprogramElement = (CmdReprogramElement)contextOptionCommand.Command;
                CmdParamsReprogramElement = (CmdParamsReprogramElement)contextOptionCommand.CommandParameter;
            }

            RefreshCommands();
        }

        /// <summary>
        /// Called after any change to the selection or the system so that each command's parameters
        /// and can-execute state reflect the current SystemContext and key.
        /// </summary>
        private void RefreshCommands()
        {
            RefreshCommandCreateCKey();
            RefreshCommandDeleteSelectedCKeys();
            RefreshCommandReprogramElement();
        }

        /// <summary>
        /// Without this installation check the reprogram parameter would be null for non-factory
        /// installations and the assignment would throw.
        /// </summary>
        private void RefreshCommandReprogramElement()
        {
            if (ApplicationContextService.Installation.InstallationType.IsFactory())
            {
                CmdParamsReprogramElement.Item = SelectedCKey?.Item;
                CmdReprogramElement.Refresh();
            }
        }

        private void RefreshCommandCreateCKey()
        {
            CmdParamsCreateCKey.SystemContext = SystemContext;
            CmdCreateCKey.Refresh();

            CmdParamsCreateMasterCKey.SystemContext = SystemContext;
            CmdCreateMasterCKey.Refresh();

            CmdParamsCreateSubMasterCKey.SystemContext = SystemContext;
            CmdCreateSubMasterCKey.Refresh();

            CmdParamsShowExpandElements.SystemContext = SystemContext;
            CmdShowExpandElementsCard.Refresh();
        }

        /// <summary>
        /// The delete parameter gets the selected key's entity, or null when nothing is selected,
        /// before the command re-evaluates.
        /// </summary>
        private void RefreshCommandDeleteSelectedCKeys()
        {
            CmdParamsDeleteSelectedCKey.SystemContext = SystemContext;

            if (SelectedCKey != null)
            {
                CmdParamsDeleteSelectedCKey.CKey = SelectedCKey.Item;
            }
            else
            {
                CmdParamsDeleteSelectedCKey.CKey = null;
            }

            CmdDeleteSelectedCKey.Refresh();
        }

        /// <summary>
        /// Each subscription here has a matching Unsubscribe with the same handler in
        /// UnsubscribeFromMessages; add and remove them in pairs.
        /// </summary>
        private void SubscribeToMessages()
        {
            MessageManager.Subscribe<ActiveSystemChangedMessage>(OnActiveSystemChanged);
            MessageManager.Subscribe<FrameChangedMessage>(OnFrameChanged);

            MessageManager.Subscribe<EndLoadSystemSectionMessage>(OnSystemSectionLoaded);

            MessageManager.Subscribe<CKeyListChangedMessage>(OnCKeyListChanged);
            MessageManager.Subscribe<CKeyProgrammedMessage>(OnCKeyProgrammed);
            MessageManager.Subscribe<CKeyCreatedMessage>(OnCKeyCreated);
            MessageManager.Subscribe<RefreshTopMenuMessage>(OnRefreshTopMenu);
            MessageManager.Subscribe<CKeyListLoadedMessage>(OnCKeyListLoaded);
            MessageManager.Subscribe<RefreshCKeyListMessage>(OnRefreshCKeyList);
            MessageManager.Subscribe<CurrentCKeyUpdatedMessage>(OnCKeyUpdated);
            MessageManager.Subscribe<CKeyRangeCreatedMessage>(OnCKeyRangeCreated);
            MessageManager.Subscribe<CKeyDeletedMessage>(OnCKeyDeleted);
            MessageManager.Subscribe<CKeySelectedToProgramMessage>(OnCKeySelectedToProgram);
            MessageManager.Subscribe<RefreshVisualMessage>(OnRefreshVisual);
            MessageManager.Subscribe<RefreshPublishDataOpenedSystem>(OnRefreshPublishDataOpenedSystem);
        }

        private void UnsubscribeFromMessages()
        {
            MessageManager.Unsubscribe<ActiveSystemChangedMessage>(OnActiveSystemChanged);
            MessageManager.Unsubscribe<FrameChangedMessage>(OnFrameChanged);

            MessageManager.Unsubscribe<EndLoadSystemSectionMessage>(OnSystemSectionLoaded);

            MessageManager.Unsubscribe<CKeyListChangedMessage>(OnCKeyListChanged);
            MessageManager.Unsubscribe<CKeyProgrammedMessage>(OnCKeyProgrammed);
            MessageManager.Unsubscribe<CKeyCreatedMessage>(OnCKeyCreated);
            MessageManager.Unsubscribe<RefreshTopMenuMessage>(OnRefreshTopMenu);
            MessageManager.Unsubscribe<CKeyListLoadedMessage>(OnCKeyListLoaded);
            MessageManager.Unsubscribe<RefreshCKeyListMessage>(OnRefreshCKeyList);
            MessageManager.Unsubscribe<CurrentCKeyUpdatedMessage>(OnCKeyUpdated);
            MessageManager.Unsubscribe<CKeyRangeCreatedMessage>(OnCKeyRangeCreated);
            MessageManager.Unsubscribe<CKeyDeletedMessage>(OnCKeyDeleted);
            MessageManager.Unsubscribe<CKeySelectedToProgramMessage>(OnCKeySelectedToProgram);
            MessageManager.Unsubscribe<RefreshVisualMessage>(OnRefreshVisual);
            MessageManager.Unsubscribe<RefreshPublishDataOpenedSystem>(OnRefreshPublishDataOpenedSystem);
        }

        /// <summary>
        /// Reloads only when the message says the list itself needs it.
        /// </summary>
        private void OnRefreshPublishDataOpenedSystem(RefreshPublishDataOpenedSystem msg)
        {
            if (msg.ListRefreshNeeded)
            {
                RefreshCKeyList();
            }
        }

        private void OnRefreshVisual(RefreshVisualMessage msg)
        {
            if (msg.FrameType == FrameType.KeyList)
            {
                if (_waitToRefreshVisual)
                {
                    return;
                }
            }
        }

        private void OnCKeySelectedToProgram(CKeySelectedToProgramMessage msg)
        {
            CheckSelectToProgram(msg.Key);
        }

        /// <summary>
        /// Keeps the marked-to-program dictionary in step with the item's SelectedToProgram flag. A
        /// key is removed only if present and added only if absent, so a repeated message does not
        /// throw on a duplicate Add. For a CLIQ Connect key with ID 17 the stored value is "-17";
        /// for other keys it is "17".
        /// </summary>
        private void CheckSelectToProgram(ICKeyListItem keyListItem)
        {
            if (!keyListItem.SelectedToProgram)
            {
                if (ApplicationContextService.SelectedListProgramItems.SelectedCKeys.ContainsKey(keyListItem.ID))
                {
                    ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Remove(keyListItem.ID);
                }
            }

            else
            {
                if (!ApplicationContextService.SelectedListProgramItems.SelectedCKeys.ContainsKey(keyListItem.ID))
                {
                    if (keyListItem.Item.ForCLIQConnect)
                    {
                        ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Add(keyListItem.ID, $"-{keyListItem.ID}");
                    }
                    else
                    {
                        ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Add(keyListItem.ID, keyListItem.ID.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// The guard is the same condition the LoadOnDemandController getter checks. This handler
        /// is async void and sets _initializating before its await, so a second message arriving
        /// during GetCKeysToProgramAsync is ignored.
        /// </summary>
        private async void OnCKeyListLoaded(CKeyListLoadedMessage msg)
        {
            if (!_loadOnDemandController.Initialized && !_loadOnDemandController.SettingUXList && !_loadOnDemandController.Initializating && !_loadOnDemandController.Error && !_initializating)
            {
                _resetScroll = true;
                Changed(nameof(ResetScroll));

                _initializating = true;


                // The marked-to-program set is loaded from the service only once, while it is
                // still null; later handlers edit it in place.
                if (ApplicationContextService.SelectedListProgramItems.SelectedCKeys == null)
                {
                    ApplicationContextService.SelectedListProgramItems.SelectedCKeys = await CKeysService.GetCKeysToProgramAsync();
                }

                _loadOnDemandController.Initialize();

                // After a range is created, the window is moved to its last page. For example,
                // with 120 records and 20 visible rows the Position becomes 101, or 102 when the
                // last item is a ghost item. Math.Max keeps it at 1 or more, so 5 records and 20
                // rows give 1.
                if (CreatingCKeyRange)
                {
                    CreatingCKeyRange = false;
                    if (_loadOnDemandController.LastItemIsGhostItem())
                    {
                        _loadOnDemandController.Position = Math.Max(1, (int)_loadOnDemandController.TotalRecords - _loadOnDemandController.NumVisibleItems + 2);
                    }
                    else
                    {
                        _loadOnDemandController.Position = Math.Max(1, (int)_loadOnDemandController.TotalRecords - _loadOnDemandController.NumVisibleItems + 1);
                    }
                    // For any window past the first page, selection recovery is raised and
                    // IncPosition is set to one less than Position, for example 100 for Position
                    // 101.
                    if (_loadOnDemandController.Position > 1)
                    {
                        RecoveringSelection = true;
                        _loadOnDemandController.IncPosition = _loadOnDemandController.Position - 1;
                    }
                    SelectedIndexKey = _loadOnDemandController.GetLastIndexVisible();
                }
                else
                {
                    // Otherwise the selection saved in the application context is located again in
                    // the new window.
                    if (ApplicationContextService.SelectedListItems.SelectedCKey != null)
                    {
                        RecoveringSelection = true;
                        SelectedIndexKey = LoadOnDemandController.FindItem(ApplicationContextService.SelectedListItems.SelectedCKey);
                    }
                }

                RecoveringSelection = false;

                // When a window exists and nothing could be restored, the first row is selected.
                if (LoadOnDemandController.VisibleItems.Count > 0 && SelectedIndexKey < 0)
                {
                    SelectedIndexKey = 0;
                }

                _resetScroll = false;
                Changed(nameof(ResetScroll));

                _initializating = false;

                MessageManager.Send(new RefreshTimerListMessage());
            }
        }

        /// <summary>
        /// Error is cleared first because the LoadOnDemandController getter only sends the load
        /// message while Error is false; the reset and the notification then let a binding read
        /// start a new load.
        /// </summary>
        private void RefreshCKeyList(ICKey cKey = null)
        {
            LoadOnDemandController.Error = false;
            LoadOnDemandController.Reset();
            Changed(nameof(LoadOnDemandController));
        }

        private void RefreshCKeyUpdated(ICKey keyUpdated = null, bool cliqConnectChanged = false)
        {
            RefreshKeyUpdateCKeyList(keyUpdated, cliqConnectChanged);
        }

        /// <summary>
        /// Replaces one row with a fresh item built from a clone of the updated key. A key that is
        /// programmed but not exported is marked NotPublished. The row's mark-to-program and
        /// can-mark flags are recomputed from current state. Any exception is shown and logged
        /// here, not rethrown.
        /// </summary>
        private void RefreshKeyUpdateCKeyList(ICKey keyUpdated = null, bool cliqConnectChanged = false)
        {
            if (keyUpdated == null)
            {
                return;
            }
            if (LoadOnDemandController.VisibleItems == null)
            {
                return;
            }
            try
            {
                ICKeyListItem cKeyListItem = new CKeyListItem(_classFactory, keyUpdated.Clone());
                if (cKeyListItem.Lockings.Programmed && !cKeyListItem.Lockings.Exported)
                {
                    cKeyListItem.Item.NotPublished = true;
                }

                cKeyListItem.SelectedToProgram = ApplicationContextService.SelectedListProgramItems.SelectedCKeys.ContainsKey(cKeyListItem.ID);
                cKeyListItem.CanMarkToProgram = CanMarkToProgram(cKeyListItem.CLIQProgrammingInformation);

                // When the CLIQ Connect flag changed, an existing marked entry is rewritten so
                // that its sign matches the key's new type; keys that were not marked stay
                // unmarked.
                if (cliqConnectChanged)
                {
                    if (ApplicationContextService.SelectedListProgramItems.SelectedCKeys == null)
                    {
                        ApplicationContextService.SelectedListProgramItems.SelectedCKeys = new Dictionary<int, string>();
                    }

                    if (ApplicationContextService.SelectedListProgramItems.SelectedCKeys.TryGetValue(keyUpdated.ID, out string cKeyString))
                    {
                        ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Remove(keyUpdated.ID);
                        if (keyUpdated.ForCLIQConnect)
                        {

                            ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Add(keyUpdated.ID, $"-{keyUpdated.ID}");
                        }
                        else
                        {
                            ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Add(keyUpdated.ID, keyUpdated.ID.ToString());
                        }
                    }
                }

                LoadOnDemandController.UpdateRecord(cKeyListItem);

                // When nothing was selected, the updated row becomes the selection.
                if (SelectedCKey == null)
                {
                    SelectedCKey = cKeyListItem;
                }

                RefreshCommands();
            }
            catch (Exception ex)
            {
                ExceptionUtils.GeneralExceptionUtilsFacade.ShowExceptionMessage(ex);
                ExceptionUtils.GeneralExceptionUtilsFacade.LogException(ex);
            }
        }

        /// <summary>
        /// True only when programming information is present and not yet programmed; a non-null
        /// value of another type makes the cast throw InvalidCastException.
        /// </summary>
        private bool CanMarkToProgram(object item)
        {
            ICLIQProgrammingInformation cliqProgamingInformationCkey = (ICLIQProgrammingInformation)item;
            if (item == null)
            {
                return false;
            }
            if (!cliqProgamingInformationCkey.Programmed)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the field directly, so the reset itself does not go through the getter; unlike
        /// RefreshCKeyList, it leaves the Error flag as it is.
        /// </summary>
        private void OnRefreshCKeyList(RefreshCKeyListMessage msg)
        {
            _loadOnDemandController.Reset();
            Changed(nameof(LoadOnDemandController));
        }

        private void OnCKeyUpdated(CurrentCKeyUpdatedMessage msg)
        {
            RefreshCKeyUpdated((ICKey)msg.CKey, msg.CLIQConnectChanged);
            Changed("Data");
            Changed(nameof(SelectedCKey));
        }

        /// <summary>
        /// Command state is refreshed even when the message carries no list; a non-null list
        /// replaces the system context's key list.
        /// </summary>
        private void OnCKeyListChanged(CKeyListChangedMessage msg)
        {
            RefreshCommands();

            if (msg.List != null)
            {
                SystemContext.CKeysList = msg.List;
                Changed("Data");
            }
        }

        /// <summary>
        /// One created key means the list should hold one more record than the controller's current
        /// total.
        /// </summary>
        private void OnCKeyCreated(CKeyCreatedMessage msg)
        {
            AddCKeyToTheList((int)_loadOnDemandController.TotalRecords + 1, msg.CKey.ForCLIQConnect, msg.CKey);
        }

        /// <summary>
        /// NumCKeys is taken as the total number of keys after the range was added, not as the
        /// number of new keys.
        /// </summary>
        private void OnCKeyRangeCreated(CKeyRangeCreatedMessage msg)
        {
            AddCKeyToTheList(msg.NumCKeys, msg.IsCliqConnect);
        }

        /// <summary>
        /// The number of new keys is the target total minus the current total. For example, 50
        /// before and 55 after gives 5, the IDs at positions 51 to 55 are fetched, and each is
        /// marked to program, negated for CLIQ Connect. A zero or negative difference changes
        /// nothing. The fetched list is indexed from 0 to addKeys - 1, so it must hold at least
        /// that many IDs.
        /// </summary>
        private void AddCKeyToTheList(int numKeysAfterAdd, bool isCliqConnect, ICKey ckey = null)
        {

            int preNumRecordsToProgram = (int)_loadOnDemandController.TotalRecords;
            int addKeys = numKeysAfterAdd - preNumRecordsToProgram;

            if (addKeys >= 1)
            {
                _waitToRefreshVisual = true;
                List<int> rangeCKeyToProgram = CKeysService.GetCKeysRangeToProgram(preNumRecordsToProgram + 1, numKeysAfterAdd);
                for (int i = 0; i < addKeys; i++)
                {
                    if (!ApplicationContextService.SelectedListProgramItems.SelectedCKeys.ContainsKey(rangeCKeyToProgram[i]))
                    {
                        ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Add(rangeCKeyToProgram[i], isCliqConnect == true ? (-1 * rangeCKeyToProgram[i]).ToString() : rangeCKeyToProgram[i].ToString());
                    }
                }

                // A range (no key given) and standard keys are appended in place; master and grid
                // master keys take the reload branch below.
                if (ckey == null || (ckey != null && ckey.CKeyType == CKeyType.StandardKey))
                {
                    // New rows are added without scrolling when the whole list fits in the window
                    // or the window size is not known yet (0); otherwise the window scrolls so
                    // they stay visible.
                    if (numKeysAfterAdd <= LoadOnDemandController.NumVisibleItems || LoadOnDemandController.NumVisibleItems == 0)
                    {
                        LoadOnDemandController.AddItemsWithoutScroll(addKeys);
                    }
                    else
                    {
                        LoadOnDemandController.AddItemsWithScroll(addKeys);
                    }

                    // After a concurrency error the selection is left unchanged and the method
                    // returns early, leaving _waitToRefreshVisual set.
                    if (LoadOnDemandController.ConcurrencyErrorDetected)
                    {
                        return;
                    }

                    // The last visible row, which holds the newest key, becomes the selection; a
                    // negative index clears it.
                    SelectedIndexKey = LoadOnDemandController.GetLastIndexVisible();
                    if (SelectedIndexKey >= 0)
                    {
                        SelectedCKey = LoadOnDemandController.VisibleItems[SelectedIndexKey];
                    }
                    else
                    {
                        SelectedCKey = null;
                    }
                }
                else
                {
                    // Here ckey is never null, because the null case took the branch above. The
                    // list is reset with selection recovery raised, and a CKeyListLoadedMessage is
                    // processed to rebuild the window.
                    _loadOnDemandController.RecoveringSelection = true;
                    _loadOnDemandController.Reset();
                    _loadOnDemandController.RecoveringSelection = false;
                    MessageManager.Process(new CKeyListLoadedMessage());
                    Changed(nameof(LoadOnDemandController));

                    // A new standard master key is selected at the first row.
                    if (ckey.CKeyType == CKeyType.StandardMasterKey)
                    {
                        SelectedIndexKey = 0;
                        SelectedCKey = LoadOnDemandController.VisibleItems[SelectedIndexKey];
                    }
                    // A grid master key that falls inside the first window keeps the window at the
                    // top; otherwise the window starts at its position, and the key's row is
                    // selected when found.
                    if (ckey.CKeyType == CKeyType.GridMasterKey)
                    {
                        var position = LoadOnDemandController.GetItemPosition(ckey);
                        if (position < _loadOnDemandController.NumVisibleItems)
                        {
                            LoadOnDemandController.Position = 1;
                            LoadOnDemandController.Operation = ListOperation.Down;
                        }
                        else
                        {
                            LoadOnDemandController.Position = position;
                            LoadOnDemandController.Operation = ListOperation.Down; //  New item at the end of the list
                        }
                        SelectedIndexKey = LoadOnDemandController.FindIndexItem(ckey);
                        if (SelectedIndexKey >= 0)
                        {
                            SelectedCKey = LoadOnDemandController.VisibleItems[SelectedIndexKey];
                        }
                    }
                }
                _waitToRefreshVisual = false;
                OnRefreshVisual(new RefreshVisualMessage(_systemContext.ActiveFrame));
                MessageManager.Send(new RefreshBottomStatusBarMessage(false));
            }
        }

        /// <summary>
        /// Picks the row to select after a removal. Selecting a different key leaves cKeyItem null;
        /// with no selection, the deleted key is looked up in the window and its row is used as the
        /// index when the saved one is negative. If nothing was selected, the index starts from 0.
        /// </summary>
        private void OnCKeyDeleted(CKeyDeletedMessage msg)
        {
            bool changed = SelectedCKey is null;
            _showItem = null;
            // SelectedIndexKey is wrong because of scroll down
            // Before delete we need calculate the selection
            int? recoveringSelection = SelectedIndexKey;

            ICKeyListItem cKeyItem = null;

            // To get selectedIndexKey
            if (SelectedCKey != null)
            {
                if (SelectedCKey.ID == msg.CKey.ID)
                {
                    cKeyItem = SelectedCKey;
                }
            }
            else
            {
                cKeyItem = new CKeyListItem(_classFactory, msg.CKey);
                cKeyItem = LoadOnDemandController.FindSelectedCKeyItem(cKeyItem);
                if (recoveringSelection < 0 && cKeyItem != null)
                {
                    recoveringSelection = LoadOnDemandController.FindItem(cKeyItem);
                }
            }
            // The first flag lets a null selection that follows land on the first row; the second
            // blocks selection writes while RemoveItem updates the window.
            _deleteSelectedIndex = true;
            _deletetingSelectedIndex = true;
            LoadOnDemandController.RemoveItem(LoadOnDemandController.FindSelectedCKeyItem(cKeyItem));
            _deletetingSelectedIndex = false;
            if (changed)
            {
                recoveringSelection = 0;
            }
            SelectedIndexKey = -1;

            int visibleItems = LoadOnDemandController.VisibleItems.Count();
            // The saved index is kept when it still fits. With 10 rows and the last one (index 9)
            // selected, 9 remain after deletion, so the index becomes 8; with index 3 selected it
            // stays 3, which now holds the next key.
            if ((recoveringSelection + 1) <= visibleItems || ((recoveringSelection == 0) && (visibleItems > 0)))
            {
                SelectedIndexKey = (int)recoveringSelection;
            }
            else
            {
                SelectedIndexKey = ((int)recoveringSelection) - 1;
            }

            if (LoadOnDemandController.VisibleItems.Count > 0)
            {
                // A null slot at the chosen index moves the selection back one row, stopping at 0.
                if (LoadOnDemandController.VisibleItems[SelectedIndexKey] != null)
                {
                    SelectedCKey = LoadOnDemandController.VisibleItems[SelectedIndexKey];
                }
                else
                {
                    SelectedIndexKey = SelectedIndexKey - (SelectedIndexKey > 0 ? 1 : 0);
                    SelectedCKey = LoadOnDemandController.VisibleItems[SelectedIndexKey];
                }
            }
            else
            {
                // An empty window clears the selection and sends a card message with a null item.
                SelectedCKey = null;
                MessageManager.Send(new ShowSimpleCKeyCardInListMessage(null, UIBehaviour.ShowEditCKeyCard));
            }

            ApplicationContextService.SelectedListItems.SelectedCKey = SelectedCKey;
            // A deleted key is also removed from the marked-to-program set.
            if (ApplicationContextService.SelectedListProgramItems.SelectedCKeys.TryGetValue(msg.CKey.ID, out string cKeyString))
            {
                ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Remove(msg.CKey.ID);
            }
        }

        /// <summary>
        /// Only reacts to sections of the system this list is bound to, and only once all loader
        /// stages are ready and the data is not already marked as loaded.
        /// </summary>
        private void OnSystemSectionLoaded(EndLoadSystemSectionMessage msg)
        {
            if (msg.SystemContext.ID != SystemContext.ID)
            {
                return;
            }

            if (!IsDataReady())
            {
                return;
            }

            if (_dataLoaded)
            {
                return;
            }

            Changed("Data");
            RefreshCommands();
        }

        private void OnActiveSystemChanged(ActiveSystemChangedMessage msg)
        {
            // A new active system drops the cached key service and the list's controller, because
            // each is made for one system context: the list reads the keys of the system its
            // commands act on.
            _systemContext = msg.SystemContext;
            _cKeysService = null;
            _dataLoaded = false;
            // The old controller is disposed before the new one is built; the change notification
            // makes the view read the property again, which can start the first load for the new
            // system.
            _loadOnDemandController.Dispose();
            _loadOnDemandController = new LoadOnDemandControllerCKeyList(_classFactory, SystemContext);
            _loadOnDemandController.SetupCKeyList();
            Changed(nameof(LoadOnDemandController));

            Changed("Data");
            RefreshCommands();
        }

        /// <summary>
        /// While the key list frame is shown, the timer list is refreshed; leaving it closes the
        /// refresh alert and stops the alert timer.
        /// </summary>
        private void OnFrameChanged(FrameChangedMessage msg)
        {
            if (msg.FrameType == FrameType.KeyList)
            {
                MessageManager.Send(new RefreshTimerListMessage());
            }
            else
            {
                DesktopAlertManager.CloseRefreshListAlert();
                MessageManager.Send(new StopTimerAlertMessage());
            }
        }

        /// <summary>
        /// Refreshes the programmed key's row, which also selects it when nothing was selected,
        /// then shows the selected key's card and removes the key from the marked-to-program set.
        /// </summary>
        private void OnCKeyProgrammed(CKeyProgrammedMessage msg)
        {
            RefreshCKeyUpdated(msg.CKey);

            MessageManager.Send(new ShowSimpleCKeyCardInListMessage(SelectedCKey.Item, UIBehaviour.ShowEditCKeyCard));

            if (ApplicationContextService.SelectedListProgramItems.SelectedCKeys.TryGetValue(msg.CKey.ID, out string cKeyString))
            {
                ApplicationContextService.SelectedListProgramItems.SelectedCKeys.Remove(msg.CKey.ID);
            }
        }

        /// <summary>
        /// Rebuilds the top menu with the current installation, user and system restrictions.
        /// </summary>
        private void OnRefreshTopMenu(RefreshTopMenuMessage msg)
        {
            SetupContextOptions();
        }

        #endregion Private Methods
    }
}
