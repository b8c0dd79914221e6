/*
 * Shows the cylinder groups list and hands the selected group to a shared cylinder group card,
 * exposing the card's frame only while a group is selected. The constructor hooks the list's
 * selection and page events. A selection change pushes the group into the card view model and
 * re-announces Frame. A page change copies the total group count into the system context and asks
 * the bottom status bar to refresh. Dispose detaches both handlers, and the create, range and
 * delete commands stay as do-nothing placeholders.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;
using Commands.Base;
using Interfaces.Commands;
using Interfaces.Managers;
using Interfaces.Services;
using MessagesManager.Messages.Main;
using OnlineSOs.Enumerations;
using Optional;
using ViewModels.Frames.CylinderList;
using ViewModels.Frames.KeyGroupList;

namespace ViewModels.Frames
{
    public class CylinderGroupsPanel : NotifyPropertyChangedBase, IGroupsPanel<ICylinderGroupListItemViewModel>, IDisposable
    {
        private readonly UserControl _frame;
        private readonly CylinderGroupCardViewModel _cylinderGroupViewModel;
        private readonly ISystemContext _systemContext;
        private readonly IMessageManager _messageManager;

        public ListViewModel<GroupSortingField> List { get; }
        public GroupsSelection GroupsSelection { get; }
        /// <summary>
        /// The create and range commands keep these do-nothing defaults because the constructor
        /// never replaces them, and their parameter properties stay null.
        /// </summary>
        public ICommand CmdCreateNewGroup { get; } = new SystemCard.NullCommand();
        public object CmdParamsCreateNewGroup { get; }
        public ICommand CmdCreateGroupRange { get; } = new SystemCard.NullCommand();
        public object CmdParamsCreateGroupRange { get; }
        public ICommandBase DeleteSelectedGroup { get; } = new SystemCard.NullCommand();

        public CylinderGroupsPanel(UserControl frame, ListViewModel<GroupSortingField> list, GroupsSelection groupsSelection, CylinderGroupCardViewModel cylinderGroupViewModel, ISystemContext systemContext, IMessageManager messageManager)
        {
            _frame = frame;
            _cylinderGroupViewModel = cylinderGroupViewModel;
            _systemContext = systemContext;
            _messageManager = messageManager;
            List = list;
            GroupsSelection = groupsSelection;
            List.DataSource.SelectedItemChanged += OnSelectedItemChanged;
            List.DataSource.Source.PageChanged += OnPageChanged;
        }

        /// <summary>
        /// A null selection, or an item that is not a cylinder group list item, gives None.
        /// </summary>
        public Option<ICylinderGroupListItemViewModel> SelectedItem
            => (List.DataSource.SelectedItem as ICylinderGroupListItemViewModel).SomeNotNull();

        /// <summary>
        /// Every selected group shares the one frame passed to the constructor, and with no
        /// selection bindings get null.
        /// </summary>
        public UserControl Frame => SelectedItem.Match(g => _frame, () => null);

        public void Refresh()
        {
            List.DataSource.Refresh();
        }

        public void Dispose()
        {
            List.DataSource.SelectedItemChanged -= OnSelectedItemChanged;
            List.DataSource.Source.PageChanged -= OnPageChanged;
        }

        private void OnSelectedItemChanged(object sender, EventArgs e)
        {
            SelectedItem.MatchSome(g => _cylinderGroupViewModel.SetCylinderGroup(g));
            // Frame is computed, so bindings are told to read it again.
            OnPropertyChanged(nameof(Frame));
        }

        private void OnPageChanged(object sender, EventArgs e)
        {
            _systemContext.NumberOfCylinderGroups = List.DataSource.Source.TotalItemCount;
            _messageManager.Send(new RefreshBottomStatusBarMessage(false));
        }
    }
}
