/*
 * Backs the lock chart view by tracking pending authorization changes held by a batch changer. It
 * exposes save, cancel and print commands whose enabled states depend on those changes, and it
 * answers whether the user may leave. The constructor registers the instance as the system
 * context's pending-changes saver and hooks the changer's pending event, and Dispose reverses
 * both, drops message subscriptions and removes the top menu. The lock chart top menu is added
 * while the lock chart frame is current and removed when another frame becomes current, and flip
 * messages are passed to the data source.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Commands;
using Interfaces.Actions;
using Interfaces.Managers;
using Interfaces.Services;
using Interfaces.UI.Lockchart;
using Interfaces.UI.Restrictions;
using Messages.Lockchart;
using MessagesManager.Messages.FrameManager;
using Optional;
using Types.Dialogs;
using Types.Entities.Systems;
using Types.Views;
using UIModel;
using UIModel.Lockchart;
using ViewModels.Base;

namespace ViewModels.Lockchart
{
    public class VmLockchart : VMLanguage, ILockchartPendingChangesSaver
    {
        private readonly ISimpleTopMenuService _topMenu;
        private readonly IUIRestrictionCriteria _restrictions;
        private readonly IBatchAuthorizationChanger _authorizationChanger;
        private readonly IUnsavedLockchartChangesDialog _unsavedLockchartChangesDialog;
        private readonly ISystemContext _context;
        private readonly SubscriptionCache _subscriptions;
        private readonly IFixedReportsActions _fixedReportsActions;
        /// <summary>
        /// True only while PerformSave awaits the changer's save, and CanLeave refuses to leave
        /// during that time.
        /// </summary>
        private bool _isBusy;
        private ILockchartDataSource _dataSource;
        private readonly RelayCommand _cancelChanges;
        private readonly RelayCommand _saveChanges;
        private readonly RelayCommand _print;

        public VmLockchart(
            ILockchartDataSource dataSource,
            ISimpleTopMenuService topMenu,
            IUIRestrictionCriteria restrictions,
            IBatchAuthorizationChanger authorizationChanger,
            IMessageManager messageManager,
            IUnsavedLockchartChangesDialog unsavedLockchartChangesDialog,
            IFixedReportsActions fixedReportsActions,
            ISystemContext context)
        {
            _topMenu = topMenu;
            _restrictions = restrictions;
            _authorizationChanger = authorizationChanger;
            _unsavedLockchartChangesDialog = unsavedLockchartChangesDialog;
            _context = context;
            _subscriptions = new SubscriptionCache(messageManager);
            _fixedReportsActions = fixedReportsActions;
            DataSource = dataSource;
            Subscribe();
            SetupContextOptions();
            // PrintEnabled reads SystemType each time it is evaluated, so the assignment just
            // below still takes effect.
            _cancelChanges = RelayCommand.CreateFrom(SaveCancelEnabled, PerformCancel);
            _saveChanges = RelayCommand.CreateFrom(SaveCancelEnabled, PerformSave);
            _print = RelayCommand.CreateFromAsync(PrintEnabled, PerformPrint);
            SystemType = context.System.SystemType;
            // The context holds this instance as Some until Dispose resets it to None.
            context.LockchartPendingChangesSaver = Option.Some<ILockchartPendingChangesSaver>(this);
            _authorizationChanger.AuthorizationChangePending += NotifyChanges;
        }

        public bool IsBusy
        {
            get { return _isBusy; }
            private set
            {
                _isBusy = value;
                Changed(nameof(IsBusy));
            }
        }

        public bool IsSaving => IsBusy;

        public SystemType SystemType { get; set; }

        public ILockchartDataSource DataSource
        {
            get { return _dataSource; }
            private set
            {
                _dataSource = value;
                Changed(nameof(DataSource));
            }
        }

        public ICommand CancelChanges => _cancelChanges;
        public ICommand SaveChanges => _saveChanges;
        public ICommand Print => _print;

        /// <summary>
        /// Turns the lock chart over and keeps that in the user's options; set by whoever builds
        /// the lock chart.
        /// </summary>
        public ICommand Flip { get; set; }

        /// <summary>
        /// Pending means the changer is not empty. The value is re-announced on every
        /// AuthorizationChangePending event and on every RefreshSaveCancelState call.
        /// </summary>
        public bool HasChangesPending => !_authorizationChanger.IsEmpty;

        private bool SaveCancelEnabled(object b)
        {
            // Save and cancel are enabled only when changes are pending and no save is running.
            return !_authorizationChanger.IsEmpty && !_authorizationChanger.IsSaving;
        }

        private bool PrintEnabled(object arg)
        {
            // Print needs save and cancel to be disabled and the system to be mechanical. For
            // example, pending changes on a mechanical system disable print until they are saved
            // or cancelled, with none pending it is enabled, and it is never enabled for other
            // system types.
            return !SaveCancelEnabled(arg) && SystemType == SystemType.Mechanical;
        }

        public void RefreshSaveCancelState()
        {
            _saveChanges.Refresh();
            _cancelChanges.Refresh();
            NotifyChanges();
        }

        private async Task PerformPrint(object b)
        {
            await _fixedReportsActions.ShowLockchartReport();
        }

        private void NotifyChanges(object sender, AuthorizationChangeEventArgs e)
        {
            NotifyChanges();
        }

        private void NotifyChanges()
        {
            Changed(nameof(HasChangesPending));
        }

        public async Task<bool> CanLeave()
        {
            // A running save blocks leaving outright, and with nothing pending no dialog is shown.
            if (IsBusy) return false;
            if (_authorizationChanger.IsEmpty) return true;
            switch (_unsavedLockchartChangesDialog.GetUserChoice())
            {
                // Yes leaves only if the save reports success, No discards the changes and leaves,
                // and Cancel stays.
                case MessageDialogButtonType.Yes:
                    return await PerformSave();
                case MessageDialogButtonType.No:
                    PerformCancel(null);
                    return true;
                case MessageDialogButtonType.Cancel:
                    return false;
                default:
                    // Any dialog result other than Yes (save), No (discard) or Cancel throws.
                    throw new Exception("Unexpected result");
            }
        }

        public async Task<bool> PerformSave()
        {
            // The button states are re-read both before and after the save. IsBusy brackets the
            // await so CanLeave answers false meanwhile, and the changer's result is returned
            // unchanged.
            RefreshSaveCancelState();
            IsBusy = true;
            var saved = await _authorizationChanger.Save();
            RefreshSaveCancelState();
            IsBusy = false;
            return saved;
        }

        /// <summary>
        /// Adapter for the command's synchronous handler; the save result is discarded here.
        /// </summary>
        private async void PerformSave(object b)
        {
            await PerformSave();
        }

        private void PerformCancel(object b)
        {
            // Cancelling clears the changer and then re-reads the button states, which also
            // re-announces HasChangesPending.
            _authorizationChanger.Clear();
            RefreshSaveCancelState();
        }

        private void Subscribe()
        {
            _subscriptions.Subscribe<FrameChangedMessage>(OnFrameChanged);
            // The lambda reads _dataSource when the message arrives, so it flips whatever
            // DataSource holds at that moment.
            _subscriptions.Subscribe<FlipLockchartMessage>(_ => _dataSource.Flip());
        }

        private void OnFrameChanged(FrameChangedMessage message)
        {
            // Only switching to the lock chart frame adds the menu; any other frame change removes
            // it, so it does not remain while another frame is shown.
            if (message.FrameType == FrameType.Lockchart)
            {
                SetupContextOptions();
                return;
            }
            RemoveContextOptions();
        }

        private void SetupContextOptions()
        {
            _topMenu.AddSimpleTopMenu(ContextOptionsCollectionType.Lockchart, _restrictions, true);
        }

        private void RemoveContextOptions()
        {
            _topMenu.RemoveSimpleTopMenu(ContextOptionsCollectionType.Lockchart);
        }

        protected override void Dispose(bool disposing)
        {
            // The disposing flag is not consulted, and every step runs on each call.
            _authorizationChanger.AuthorizationChangePending -= NotifyChanges;
            _subscriptions.UnsubscribeAll();
            RemoveContextOptions();
            _context.LockchartPendingChangesSaver = Option.None<ILockchartPendingChangesSaver>();
        }
    }
}
