/*
 * Drives the key half of a keys-and-groups screen. The constructor stores its services, subscribes
 * to key messages and list events, registers the key list top menu and builds the electronic key
 * card frame once. It also creates the create, create-range and delete commands, plus a
 * programming command in CLIQ Go systems. Messages about created keys mark those keys for
 * programming, then reset the list and select its last item; deletions unmark the key and refresh,
 * and updates refill matching rows in place. Selection changes re-raise Frame and refresh the
 * commands, and each page change pushes the total key count to the system context and the status
 * bar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Commands;
using Commands.Base;
using Commands.CmdParameters.Lists.KeyList;
using Commands.CmdParameters.Programming;
using Commands.KeyList;
using Commands.Programming;
using Commands.Systems;
using Interfaces.Actions.SystemActions;
using Interfaces.ClassFactory;
using Interfaces.ClassFactory.Parts;
using Interfaces.ClassFactory.Services;
using Interfaces.Commands;
using Interfaces.Entities.Base;
using Interfaces.Entities.Systems;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.Services.ApplicationContext;
using Interfaces.UI.ContextOptions;
using MessagesManager.Messages.ElectronicKey;
using MessagesManager.Messages.KeyList;
using MessagesManager.Messages.Programming;
using Messages.KeyList;
using Optional;
using Optional.Collections;
using Optional.Linq;
using Optional.Unsafe;
using Types;
using Types.General;
using Types.Entities.Systems;
using Types.KeyList;
using Types.Programming;
using Types.Views;
using UIModel;
using ViewModels.Base;
using ViewModels.ElecKeyCard;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    using KeyListItemViewModel = ViewModels.Frames.KeyList.KeyListItemViewModel;

    /// <summary>
    /// Key side of a keys-and-groups screen: wraps the key list, the preview card frame and the
    /// create/delete commands (and, in a CLIQ Go system, programming the selected key), and keeps
    /// programming marks and the status bar key count in step with key messages.
    /// </summary>
    public class KeysPanel<TKeyList> : VMLanguage, IElementsPanel<TKeyList, KeyListItemViewModel>
        where TKeyList : ViewModels.Frames.CylinderList.IListViewModel
    {
        private readonly IMessageManager         _messageManager;
        private readonly SubscriptionCache       _subscriptionCache;
        private readonly ISystemContext          _systemContext;
        private readonly IElectronicKeysActions  _electronicKeysActions;
        private readonly ISimpleTopMenuService   _simpleTopMenuService;
        private readonly IClassFactoryFrames     _classFactoryFrames;
        private readonly IClassFactoryServicesCustomization _customization;
        /// <summary>
        /// Shared set of keys marked for programming: created keys are added, deleted keys are
        /// removed, and Dispose clears it.
        /// </summary>
        private readonly KeyList.MarkForProgrammingElectronicKeyObserver _markForProgramming;
        private readonly IApplicationContextService _applicationContextService;
        /// <summary>
        /// Card control generated once in the constructor and reused for every selected key;
        /// Dispose removes its view model from the frame factory.
        /// </summary>
        private readonly System.Windows.Controls.UserControl _keyFrame;

        public TKeyList     List { get; }
        public ICommandBase CmdCreateRange       { get; }
        public CmdParamsCreateKeyRange CmdParamsCreateRange { get; }
        public ICommandBase CmdCreateNew         { get; }
        public CmdParamsCreateNewKey  CmdParamsCreateNew   { get; }
        public ICommandBase DeleteSelected       { get; }

        /// <summary>
        /// Programs the selected key of a CLIQ Go system; null in other systems.
        /// </summary>
        public CmdShowCLIQGoKeyProgrammingCard CmdProgram { get; }
        public CmdParamsShowCLIQGoKeyProgrammingCard CmdParamsProgram { get; }

        /// <summary>
        /// Reading Frame while a key is selected also sends a ShowSimpleKeyCardInListMessage, so
        /// the shared card previews that key; with no selection Frame is null. UpdateFrame raises
        /// the change notification that makes bindings read it again.
        /// </summary>
        public System.Windows.Controls.UserControl Frame => SelectedItem.Match(
            k =>
            {
                UpdateFrame(k.Id);
                return _keyFrame;
            },              
            () => (System.Windows.Controls.UserControl) null
        );

        /// <summary>
        /// The list's selected item as a key row; any other item type, or no selection, gives None
        /// because the as cast yields null.
        /// </summary>
        public Option<KeyListItemViewModel> SelectedItem =>
            (List.DataSource.SelectedItem as KeyListItemViewModel).SomeNotNull();


        public KeysPanel(
                IClassFactory classFactory,
                IMessageManager messageManager, 
                IContextOptionCommandsService contextOptionCommandsService, 
                IElectronicKeysActions electronicKeysActions,
                IClassFactoryServicesCustomization customization,
                ISimpleTopMenuService simpleTopMenuService, 
                IClassFactoryFrames classFactoryFrames,
                ISystemContext systemContext, 
                TKeyList list, 
                KeyList.MarkForProgrammingElectronicKeyObserver markForProgramming,
                IApplicationContextService applicationContextService
            )
        {
            _messageManager = messageManager;
            _systemContext  = systemContext;
            _markForProgramming = markForProgramming;
            _applicationContextService = applicationContextService;

            _electronicKeysActions   = electronicKeysActions;
            _customization           = customization;
            _simpleTopMenuService    = simpleTopMenuService;
            _classFactoryFrames      = classFactoryFrames;

            List = list;

            // Holds the message subscriptions so UnsubscribeFromMessages can drop them all at
            // once.
            _subscriptionCache = new SubscriptionCache(_messageManager);

            SubscribeToMessages();
            SetupContextOptions();

            // The card view model gets the DeleteSelected command and, only for CLIQ Connect
            // installations, the ReprogramKey command.
            var vm      = CreateVmElecKeyCard(applicationContextService.Installation.InstallationType, contextOptionCommandsService, classFactory);
            _keyFrame = (System.Windows.Controls.UserControl) _classFactoryFrames.Generate(Types.Views.FrameType.ElecKeyCard, vm);

            CmdCreateNew       = new CmdCreateNewKey();
            CmdParamsCreateNew = new CmdParamsCreateNewKey { SystemContext = systemContext };

            CmdCreateRange       = new CmdCreateKeyRange();
            // Starts with no key group; VmElementsWithGrouping sets the group id whenever the
            // selected group changes.
            CmdParamsCreateRange = new CmdParamsCreateKeyRange(systemContext) { SelectedKeyGroupId = null };

            DeleteSelected = CreateDeleteSelectedKey();

            // Outside CLIQ Go systems, CmdProgram and CmdParamsProgram stay null, and
            // RefreshCommands checks for this.
            if (systemContext.System.SystemType == SystemType.CLIQGo)
            {
                CmdProgram       = classFactory.Commands.ResolveCommand<CmdShowCLIQGoKeyProgrammingCard>();
                CmdParamsProgram = new CmdParamsShowCLIQGoKeyProgrammingCard { SystemContext = systemContext, ItemType = KeyListItemType.ElectronicKey };
            }
        }

        /// <summary>
        /// Deletion is enabled only when a key is selected, that key is not programmed and the
        /// system is not imported; with no selection it is disabled.
        /// </summary>
        private RelayCommand CreateDeleteSelectedKey()
        {
            // ValueOrFailure throws when nothing is selected, so execution relies on the
            // can-execute check having passed.
            return RelayCommand.CreateFromAsync(
                _ => SelectedItem.Match(
                        k => !k.Programmed && !_systemContext.System.IsImported,
                        () => false
                    ),
                _ => _electronicKeysActions.DeleteElectronicKeyAsync(SelectedItem.ValueOrFailure().ProgrammingElectronicKey)
            );
        }

        /// <summary>
        /// Unsubscribes before the card, the list and the programming marks are torn down.
        /// </summary>
        public override void Dispose()
        {
            UnsubscribeFromMessages();
            _classFactoryFrames.RemoveViewModel(_keyFrame);
            List.Dispose();
            _markForProgramming.Clear();
        }

        private void SubscribeToMessages()
        {
            _subscriptionCache.Subscribe<ElectronicKeyUpdatedMessage>(OnElectronicKeyUpdated);
            _subscriptionCache.Subscribe<ElectronicKeyDeletedMessage>(OnKeyDeleted);
            _subscriptionCache.Subscribe<ElectronicKeyCreatedMessage>(OnKeyCreated);
            _subscriptionCache.Subscribe<ElectronicKeyRangeCreatedMessage>(OnKeysCreated);
            // Programming and list item creation need only a list and command refresh, not a
            // reset.
            _subscriptionCache.Subscribe<ElectronicKeyProgrammedMessage>(OnRefresh);
            _subscriptionCache.Subscribe<KeyListItemCreatedMessage>(OnRefresh);

            // Page changes feed the status bar key count; selection changes redraw the card and
            // refresh the commands.
            List.DataSource.Source.PageChanged += OnKeysPageChanged;
            List.DataSource.SelectedItemChanged += OnSelectedKeyChanged;
        }

        private void OnRefresh(object b) => Refresh();

        public void Refresh()
        {
            List.Refresh();
            RefreshCommands();
        }

        private void UnsubscribeFromMessages()
        {
            _subscriptionCache.UnsubscribeAll();
            List.DataSource.Source.PageChanged -= OnKeysPageChanged;
            List.DataSource.SelectedItemChanged -= OnSelectedKeyChanged;
        }

        /// <summary>
        /// A single created key is marked for programming before the list is reset and its last
        /// item selected.
        /// </summary>
        private void OnKeyCreated(ElectronicKeyCreatedMessage msg) {
            _markForProgramming.Add(msg.ElectronicKey.ToProgrammingElectronicKey());
            OnKeysCreated();
        }

        private void OnKeysCreated(ElectronicKeyRangeCreatedMessage msg) {
            foreach (int id in msg.Ids) {
                // Keys created as a range are marked by id, with the message's CLIQ Connect flag
                // and a fixed 1 as the third argument; three new ids give three marks.
                _markForProgramming.Add(new ProgrammingElectronicKey(id, msg.IsCliqConnect, 1));
            }

            OnKeysCreated();
        }

        private void OnKeyDeleted(ElectronicKeyDeletedMessage msg) {
            _markForProgramming.Remove(msg.Key);
            Refresh();
        }

        /// <summary>
        /// Reset reloads the list instead of refreshing it, then the very last item is selected;
        /// VmElementsWithGrouping handles this data source's VeryLastItemSelected event to move
        /// focus.
        /// </summary>
        private void OnKeysCreated() {
            List.Reset();
            List.DataSource.SelectVeryLastItem();
        }

        private void OnKeysPageChanged(object _, System.EventArgs __) 
            => TotalItemCount = List.DataSource.Source.TotalItemCount;

        /// <summary>
        /// Write-only: each page change stores the total in the system context's NumElecKeys and
        /// sends a status bar refresh message with false as its argument.
        /// </summary>
        private int TotalItemCount
        {
            set {
                _systemContext.NumElecKeys = value;
                _messageManager.Send(new MessagesManager.Messages.Main.RefreshBottomStatusBarMessage(false));
            }
        }

        /// <summary>
        /// Top menu items for the key list are filtered by installation type, the authenticated
        /// user's type and the system type.
        /// </summary>
        private void SetupContextOptions() {
            var criteria = _customization.GenerateUIRestrictionCriteriaFromContextOptionsCollection(
                ContextOptionsCollectionType.KeyList,
                _applicationContextService.Installation.InstallationType, 
                _applicationContextService.User.AuthenticatedUser.UserType, 
                _systemContext.System.SystemType
            );
            _simpleTopMenuService.AddSimpleTopMenu(ContextOptionsCollectionType.KeyList, criteria, true);
        }

        private static ElecKeyCard.VMElecKeyCard CreateVmElecKeyCard(InstallationType installationType, IContextOptionCommandsService contextOptionCommandsService, IClassFactory classFactory)
        {
            var deleteSelected = contextOptionCommandsService.GetContextOptionCommand(ContextOptionType.DeleteSelected).SomeNotNull();
            var reprogramKey   = GetReprogramElementCommand(installationType, contextOptionCommandsService);

            return new ElecKeyCard.VMElecKeyCard(classFactory, reprogramKey, deleteSelected);
        }

        /// <summary>
        /// Returns None unless the installation is CLIQ Connect; in that case a null command from
        /// the service also gives None through SomeNotNull.
        /// </summary>
        private static Option<IContextOptionCommand> GetReprogramElementCommand(InstallationType installationType, IContextOptionCommandsService contextOptionCommandsService)
        {
            var reprogramKey = Option.None<IContextOptionCommand>();
            if (installationType == InstallationType.CLIQConnect) {
                reprogramKey = contextOptionCommandsService.GetContextOptionCommand(ContextOptionType.ReprogramKey).SomeNotNull();
            }

            return reprogramKey;
        }

        /// <summary>
        /// Raises the change notification for Frame so bindings read it again, which in turn sends
        /// the preview message for the selected key.
        /// </summary>
        private void UpdateFrame() => Changed(nameof(Frame));

        private void RefreshCommands() 
        {
            CmdCreateNew.Refresh();
            CmdCreateRange.Refresh();
            DeleteSelected.Refresh();
            if (CmdProgram != null)
            {
                // The program command's item is set to the selected key, or to null when none is
                // selected, before Refresh, so can-execute sees the current selection.
                CmdParamsProgram.Item = SelectedItem.Match(k => k.Key, () => null);
                CmdProgram.Refresh();
            }
        }

        private void OnSelectedKeyChanged(object _, System.EventArgs __) 
        {
            UpdateFrame();
            RefreshCommands();
        }

        private void OnElectronicKeyUpdated(ElectronicKeyUpdatedMessage message) 
        {
            // A null key only skips the row update; ElectronicKeyUpdatedEndMessage is sent either
            // way.
            if (message.ElectronicKey != null) {
                UpdateItemFrom(message.ElectronicKey);
            }

            _messageManager.Send(new ElectronicKeyUpdatedEndMessage());
        }

        private void UpdateItemFrom(IElectronicKey electronicKey) 
        {
            // Only rows currently loaded in the data source are searched, and every row whose Id
            // equals the key's ID is refilled in place.
            foreach (var item in List.DataSource.Source.OfType<KeyListItemViewModel>()) { 
                if (item.Id == electronicKey.ID) {
                    item.FillFrom(electronicKey);
                }
            }
        }

        /// <summary>
        /// Asks the key card to show key keyId in preview mode as a plain key item.
        /// </summary>
        private void UpdateFrame(int keyId) => _messageManager.Send(new ShowSimpleKeyCardInListMessage(keyId, KeyListItemType.Key, UIBehaviour.Preview));
    }
}
