using System.Collections.ObjectModel;
using System.Linq;
using Interfaces.ClassFactory.Services;
using Interfaces.Commands;
using Interfaces.Services.Users;
using Types.Services.Users.UserRights;
using Utilities;

namespace Heimdal.SecurityServices.UsersServices.UserRights.Items
{
    /// <summary>
    /// One node of a user's rights tree: a group is allowed when every right under it is, and the
    /// tree view's check state follows the rights.
    /// </summary>
    public abstract class UserRightItemBase : PropertyChangedNotifierSource, IUserRightItem
    {
        private bool _isChecked;
        private bool _isExpanded;
        private bool _isSelected;
        private bool _isVisible;
        private UserRightTreeViewItemCheckedType _checkedType;

        protected UserRightItemBase(IClassFactoryServicesUsers classFactory, UserRightItemType type, UserRightItemMode mode,
            string name, string description, bool visible)
        {
            ItemType = type;
            Mode = mode;
            Name = name;
            Description = description;
            IDUserRight = (int)type;
            _isVisible = visible;
            Items = classFactory.GenerateUserRightChildItems();
        }

        public UserRightItemType ItemType { get; set; }
        public UserRightItemMode Mode { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public IUserRightChildItems Items { get; }
        public ObservableCollection<IUserRightTreeViewItem> Children { get; } = new ObservableCollection<IUserRightTreeViewItem>();

        public virtual bool Allowed() => Children.Cast<IUserRightItem>().All(child => child.Allowed());

        public virtual void Allow()
        {
            foreach (IUserRightItem child in Children)
            {
                child.Allow();
            }
        }

        public IUserRightItem AddUserRight(IUserRightItem newItem)
        {
            Items.AddUserRight(newItem);
            Children.Add(newItem);
            return newItem;
        }

        public string TreeViewItemName => Name;
        public bool IsChecked { get => _isChecked; set { _isChecked = value; Changed(nameof(IsChecked)); } }
        public bool IsExpanded { get => _isExpanded; set { _isExpanded = value; Changed(nameof(IsExpanded)); } }
        public bool IsSelected { get => _isSelected; set { _isSelected = value; Changed(nameof(IsSelected)); } }
        public bool IsVisible { get => _isVisible; set { _isVisible = value; Changed(nameof(IsVisible)); } }
        public UserRightTreeViewItemCheckedType CheckedType { get => _checkedType; set { _checkedType = value; Changed(nameof(CheckedType)); } }
        public string IDEntity { get; set; }
        public int IDUserRight { get; set; }
        public bool WasCheckedPrev { get; set; }
        public bool ForceCheck { get; set; }
        public ICommandBase CmdSetUserRight { get; set; }
        public ICmdParamsUpdateEntityField CmdParamSetUserRight { get; set; }
        public ICommandBase CmdGotFocus { get; set; }

        public void RefreshIsChecked(bool state) => IsChecked = state;

        public void RefreshChildrenIsChecked(bool state)
        {
            foreach (IUserRightTreeViewItem child in Children)
            {
                child.RefreshIsChecked(state);
                child.RefreshChildrenIsChecked(state);
            }
        }

        /// <summary>
        /// A right without children is full or empty as the state says; a group is full when all its
        /// children are checked, empty when none is, half otherwise.
        /// </summary>
        public void RefreshCheckedType(bool state)
        {
            int checkedChildren = Children.Count(child => child.IsChecked);
            CheckedType = Children.Count == 0 ? (state ? UserRightTreeViewItemCheckedType.Full : UserRightTreeViewItemCheckedType.Empty)
                : checkedChildren == Children.Count ? UserRightTreeViewItemCheckedType.Full
                : checkedChildren == 0 ? UserRightTreeViewItemCheckedType.Empty
                : UserRightTreeViewItemCheckedType.Half;
        }

        /// <summary>
        /// Checks each right that is allowed, remembering it as the state before the user's edits.
        /// </summary>
        public void SetTreeViewItemInitialState()
        {
            foreach (IUserRightTreeViewItem child in Children)
            {
                child.SetTreeViewItemInitialState();
            }
            IsChecked = Allowed();
            WasCheckedPrev = IsChecked;
            RefreshCheckedType(IsChecked);
        }
    }
}
