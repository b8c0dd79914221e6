/*
 * Wires a grouped cylinder list to the cylinder card, the status bar and cylinder messages.
 * Selecting a row sends a message asking for that cylinder's card to be refreshed in the list.
 * Page changes copy the total cylinder count into the system context and request a status bar
 * refresh. Updated and programmed cylinders are patched in place through the updater, while a
 * deletion reloads the whole list. Create, delete and program commands are forwarded from the
 * shared command set, and Dispose undoes every subscription, disposes that set and releases the
 * frame's view model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Commands.CmdParameters.Lists.KeyList;
using Interfaces.Commands;
using Interfaces.Managers;
using MessagesManager.Messages.Cylinder;
using MessagesManager.Messages.Main;
using MessagesManager.Messages.Programming;
using ViewModels.Base;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyList;
using Interfaces.Services;
using Interfaces.ClassFactory.Parts;
using MessagesManager.Messages.CylinderList;
using UIModel;
using Optional;
using Optional.Unsafe;
using Types.General;


namespace ViewModels.Frames
{
    /// <summary>
    /// Lists cylinders with the list's commands, keeps the card and status bar in step with the
    /// selection and reacts to cylinder messages.
    /// </summary>
    public class CylindersPanel: VMLanguage, IElementsPanel<GroupedElementListViewModel<CylinderArrangementWithGrouping>, CylinderListItemViewModel>
    {
        private readonly UserControl _frame;
        private readonly IMessageManager _messageManager;
        private readonly IClassFactoryFrames _classFactoryFrames;
        private readonly CylinderUpdater _cylinderUpdater;
        private readonly SubscriptionCache _subscriptionCache;
        private readonly ISystemContext _systemContext;

        public GroupedElementListViewModel<CylinderArrangementWithGrouping> List { get; }
        /// <summary>
        /// Range creation is a do-nothing command here, even though CmdParamsCreateRange is still
        /// built in the constructor.
        /// </summary>
        public ICommandBase CmdCreateRange { get; } = new SystemCard.NullCommand();
        public ICommandBase CmdCreateNew => Commands.CmdCreateNew;
        public ICommandBase DeleteSelected => Commands.DeleteSelected;
        public CylinderListCommands Commands { get; }
        public global::Commands.Programming.CmdShowCLIQGoCylinderProgrammingCard CmdProgram => Commands.CmdProgram;
        public global::Commands.CmdParameters.Programming.CmdParamsShowCLIQGoCylinderProgrammingCard CmdParamsProgram => Commands.CmdParamsProgram;
        public CmdParamsCreateKeyRange CmdParamsCreateRange {get;}
        public CmdParamsCreateNewKey CmdParamsCreateNew { get; }

        public CylindersPanel(GroupedElementListViewModel<CylinderArrangementWithGrouping> list, UserControl frame, IMessageManager messageManager, ISystemContext systemContext, IClassFactoryFrames classFactoryFrames, CylinderUpdater cylinderUpdater, CylinderListCommands commands)
        {   
            _frame = frame;
            _messageManager = messageManager;
            _classFactoryFrames = classFactoryFrames;
            _cylinderUpdater = cylinderUpdater;
            _systemContext = systemContext;

            // Both create parameter objects are given the panel's system context before any
            // command can run with them.
            CmdParamsCreateNew = new CmdParamsCreateNewKey
            {
                SystemContext = _systemContext
            };
            CmdParamsCreateRange = new CmdParamsCreateKeyRange(_systemContext);
            List = list;
            Commands = commands;
            List.DataSource.SelectedItemChanged += SelectedItemChanged;
            List.DataSource.Source.PageChanged += OnPageChanged;
            // Message subscriptions go through a cache so that Dispose can drop all three with one
            // UnsubscribeAll call.
            _subscriptionCache = new SubscriptionCache(messageManager);
            _subscriptionCache.Subscribe<CylinderProgrammedMessage>(Programmed);
            _subscriptionCache.Subscribe<CylinderDeletedMessage>(OnDeleted);
            _subscriptionCache.Subscribe<CylinderUpdatedMessage>(OnUpdated);
        }

        public Option<CylinderListItemViewModel> SelectedItem
            => (List.DataSource.SelectedItem as CylinderListItemViewModel).SomeNotNull();

        public UserControl Frame { 
            get {
                // Every selected cylinder shares the single frame passed in, and with no selection
                // the bound content is null.
                return SelectedItem.Match(k => _frame,()=> null);
            }
        }

        public void Refresh()
        {
            List.Refresh();
        }

        /// <summary>
        /// The panel does not touch the frame itself; the card update is requested by message,
        /// tagged UIBehaviour.RefreshFrame.
        /// </summary>
        public void UpdateFrame(int id)
        {
            _messageManager.Send(new ShowSimpleCylinderCardInListMessage(id, UIBehaviour.RefreshFrame));
        }

        public override void Dispose()
        {
            List.DataSource.SelectedItemChanged -= SelectedItemChanged;
            List.DataSource.Source.PageChanged -= OnPageChanged;
            _subscriptionCache.UnsubscribeAll();
            Commands.Dispose();
            // The frame is optional here; when one was given, its view model is removed from the
            // frame factory after the commands are disposed.
            if (_frame != null) _classFactoryFrames.RemoveViewModel(_frame);
        }

        private void OnUpdated(CylinderUpdatedMessage msg)
        {
            _cylinderUpdater.UpdateItemFrom(msg);
        }

        private void Programmed(CylinderProgrammedMessage msg)
        {
            _cylinderUpdater.Programmed(msg);
        }

        /// <summary>
        /// Unlike updates, which patch a single row through the updater, a deletion refreshes the
        /// whole list so the removed row disappears.
        /// </summary>
        private void OnDeleted(CylinderDeletedMessage obj)
        {
            Refresh();
        }

        private void SelectedItemChanged(object sender, EventArgs e)
        {
            // Clearing the selection sends no message, because only Some selections reach
            // UpdateFrame.
            SelectedItem.MatchSome(k => UpdateFrame(k.Id));
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            // The total count is stored first, and only then is the status bar refresh requested.
            _systemContext.NumCylinders = List.DataSource.Source.TotalItemCount;
            _messageManager.Send(new RefreshBottomStatusBarMessage(false));
        }
    }
}
