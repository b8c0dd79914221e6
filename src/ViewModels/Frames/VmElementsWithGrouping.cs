/*
 * Ties a group panel and an element panel into one screen and tracks which of the two holds focus.
 * List selection events update the focused item. Each real change of focus hands the focused group
 * or element to a delete command handler and re-raises Frame, which returns the focused side's
 * card. Selecting a group also copies its id into the element panel's create parameters. Messages
 * refresh both panels, and frame changes start or stop the refresh timer, depending on whether
 * this screen's frame type is the active one.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Commands;
using Commands.Annotations;
using CanBeNullAttribute = JetBrains.Annotations.CanBeNullAttribute;
using Commands.Base;
using Interfaces.Controls;
using Interfaces.Managers;
using Messages.General;
using MessagesManager.Messages.FrameManager;
using MessagesManager.Messages.General;
using MessagesManager.Messages.Programming;
using Optional;
using Optional.Collections;
using Optional.Linq;
using Types;
using Types.Views;
using UIModel;
using ViewModels.Base;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyList;

namespace ViewModels.Frames
{

    /// <summary>
    /// Parameterless subclass that fixes the key, key group and key arrangement types and
    /// FrameType.ElementKeyList; every other constructor argument is null.
    /// </summary>
    public class DesignTimeElementsWithGrouping : VmElementsWithGrouping<KeyList.KeyListItemViewModel, KeyGroupList.KeyGroupListItemViewModel, KeyList.KeyArrangementWithGrouping>
    {
        public DesignTimeElementsWithGrouping() : base(null, null, null, null, FrameType.ElementKeyList, null) { }
    }

    public class VmElementsWithGrouping<TElement, TGroup, TArrangement> : VMLanguage
        where TGroup   : IFilterableListBoxItem 
        where TElement : IFilterableListBoxItem
    {
        private readonly IMessageManager _messageManager;
        private readonly SubscriptionCache _subscriptionCache;
        private readonly IDesktopAlertManager _desktopAlertManager;
        private readonly IDeleteGroupOrElementCommandHandler<TElement, TGroup> _deleteCommandHandler;
        /// <summary>
        /// The item, from either list, that the screen treats as current; it may be null.
        /// </summary>
        private IFilterableListBoxItem _focusedItem;

        public IGroupsPanel<TGroup> Groups { get; }
        public IElementsPanel<KeyList.GroupedElementListViewModel<TArrangement>, TElement> Elements { get; }
        public FrameType FrameType { get; }
        public ICommand CmdRefresh { get; }

        public System.Windows.Controls.UserControl Frame => 
            FocusedGroupOrElement.Match(
                e => e.Match(
                    _ => Groups.Frame,
                    _ => Elements.Frame),
                () => (System.Windows.Controls.UserControl) null
            );

        /// <summary>
        /// Left when the group panel's selected item is the focused item, otherwise Right when the
        /// element panel's selected item is, otherwise None. The comparison is by reference, and
        /// the group side is checked first.
        /// </summary>
        private Option<Either<TGroup, TElement>> FocusedGroupOrElement =>
            Groups.SelectedItem.Where(i => (object) i == FocusedItem).Match
                  (i => Either<TGroup, TElement>.FromLeft(i).SomeNotNull(), Option.None<Either<TGroup, TElement>>)
                      .ToEnumerable()
                      .Concat(Elements.SelectedItem.Where(i => (object) i == FocusedItem).Match
                                    (i => Either<TGroup, TElement>.FromRight(i).SomeNotNull(), Option.None<Either<TGroup, TElement>>)
                                        .ToEnumerable())
                  .FirstOrNone();

        public VmElementsWithGrouping(IMessageManager messageManager, IDesktopAlertManager desktopAlertManager, IGroupsPanel<TGroup> groups, IElementsPanel<KeyList.GroupedElementListViewModel<TArrangement>, TElement> elements,
                FrameType frameType, IDeleteGroupOrElementCommandHandler<TElement, TGroup> deleteCommandHandler)
        {
            _messageManager       = messageManager;
            _desktopAlertManager  = desktopAlertManager;
            _deleteCommandHandler = deleteCommandHandler;

            Groups     = groups;
            Elements   = elements;
            FrameType  = frameType;

            _subscriptionCache = new SubscriptionCache(_messageManager);

            SubscribeToMessages();

            Elements.CmdCreateRange.Refresh();
            CmdRefresh = RelayCommand.CreateFrom(Refresh);
        }

        [CanBeNull] 
        public IFilterableListBoxItem FocusedItem
        {
            get { return _focusedItem; }
            set
            {
                // Setting the same reference again returns early, so no handler call and no change
                // notifications follow.
                if (_focusedItem == value) return; 
                _focusedItem = value;

                // The delete handler is updated before the change notifications, so bindings that
                // read Frame again find the commands already pointed at the new item.
                OnFocusedItemChanged();

                Changed(nameof(FocusedItem));
                Changed(nameof(Frame));
            }
        }

        public override void Dispose()
        {
            Elements.Dispose();
            Groups.Dispose();
            UnsubscribeFromMessages();

            base.Dispose();
        }

        private void SubscribeToMessages()
        {
            _subscriptionCache.Subscribe<FrameChangedMessage>(OnFrameChanged);
            _subscriptionCache.Subscribe<RefreshPublishDataOpenedSystem>(OnRefresh);
            _subscriptionCache.Subscribe<ThreadAbortedProgramMessage>(OnRefresh);

            Elements.List.DataSource.SelectedItemChanged += OnSelectedElementChanged;
            Groups.List.DataSource.SelectedItemChanged += OnSelectedGroupChanged;
            Elements.List.DataSource.VeryLastItemSelected += OnVeryLastElementSelected;
            Groups.List.DataSource.VeryLastItemSelected += OnVeryLastGroupSelected;
        }

        private void OnVeryLastElementSelected(object sender, EventArgs e) {
            // Focus moves to the element selected as the list's last item; with no selected
            // element, the current focus is kept.
            FocusedItem = Elements.SelectedItem.Match(
                    i => (IFilterableListBoxItem) i,
                    () => FocusedItem 
                );
        }

        private void OnVeryLastGroupSelected(object sender, EventArgs e) {
            FocusedItem = Groups.SelectedItem.Match(
                    i => (IFilterableListBoxItem) i,
                    () => FocusedItem 
            );
        }

        private void OnSelectedGroupChanged(object _, System.EventArgs __) 
        {
            // A group selection copies its id into both create parameter objects so the create
            // commands target that group; no selection passes null.
            OnSelectedGroupChanged(Groups.SelectedItem.Match(k => k.Identity.GetId(), () => (int?) null));
            UpdateFocusedItem();
        }

        private void OnSelectedGroupChanged(int? groupId) 
        {
            Elements.CmdParamsCreateNew.KeyGroupId = groupId;
            Elements.CmdParamsCreateRange.SelectedKeyGroupId = groupId;
        }

        private void OnSelectedElementChanged(object _, System.EventArgs __) => UpdateFocusedItem();

        private void UpdateFocusedItem() 
        {
            // Focus is reassigned only when at most one list has a selection: a group alone gives
            // the group, an element alone gives the element, and neither gives null. With both
            // selected, the focus stays as it is.
            if (!Groups.SelectedItem.HasValue || !Elements.SelectedItem.HasValue) {
                FocusedItem = (IFilterableListBoxItem) Groups.List.DataSource.SelectedItem ?? Elements.List.DataSource.SelectedItem;
            }

            // Frame is re-raised even when focus did not change, because the selected item inside
            // the focused list may have changed.
            Changed(nameof(Frame));
        }

        private void OnRefresh(object b) => Refresh();

        private void Refresh()
        {
            Elements.Refresh();
            Groups.Refresh();
            RefreshCommands();
        }

        /// <summary>
        /// When this screen's frame type becomes active, the timer list is refreshed; any other
        /// frame closes the refresh alert and stops the timer alert.
        /// </summary>
        private void OnFrameChanged(FrameChangedMessage msg)
        {
            if (msg.FrameType == FrameType) {
                _messageManager.Send(new RefreshTimerListMessage());
            } else {
                _desktopAlertManager.CloseRefreshListAlert();
                _messageManager.Send(new StopTimerAlertMessage());
            }
        }

        private void UnsubscribeFromMessages()
        {
            _subscriptionCache.UnsubscribeAll();

            Elements.List.DataSource.SelectedItemChanged -= OnSelectedElementChanged;
            Groups.List.DataSource.SelectedItemChanged -= OnSelectedGroupChanged;
            Elements.List.DataSource.VeryLastItemSelected -= OnVeryLastElementSelected;
            Groups.List.DataSource.VeryLastItemSelected -= OnVeryLastGroupSelected;
        }

        private void OnFocusedItemChanged()
        {
            RefreshCommands();
        }

        /// <summary>
        /// The handler receives the recomputed focused group or element, which is None when the
        /// focused item is no longer selected in its list.
        /// </summary>
        private void RefreshCommands()
        {
            _deleteCommandHandler.OnFocusedItemChanged(FocusedGroupOrElement);
        }
    }
}
