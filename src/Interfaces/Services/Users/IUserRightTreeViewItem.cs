/*
 * Tree view state for a user right node: checked, expanded, selected and visible flags, a checked
 * type, child nodes, and the entity and right IDs it refers to. The three Refresh methods take a
 * boolean state, for pushing a check change to children or updating this node. Three commands let
 * the view set the right and react to focus.
 */
using Interfaces.Commands;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Types.Services.Users.UserRights;

namespace Interfaces.Services.Users
{
    public interface IUserRightTreeViewItem : INotifyPropertyChanged
    {
        string TreeViewItemName { get; }

        bool IsChecked { get; set; }

        bool IsExpanded { get; set; }

        bool IsSelected { get; set; }

        bool IsVisible { get; set; }

        UserRightTreeViewItemCheckedType CheckedType { get; set; }

        ObservableCollection<IUserRightTreeViewItem> Children { get; }

        string IDEntity { get; set; }

        int IDUserRight { get; set; }

        /// <summary>
        /// WasCheckedPrev and ForceCheck are settable flags kept beside IsChecked.
        /// </summary>
        bool WasCheckedPrev { get; set; }

        bool ForceCheck { get; set; }

        void RefreshChildrenIsChecked(bool state);

        void RefreshCheckedType(bool state);

        void RefreshIsChecked(bool state);

        /// <summary>
        /// SetTreeViewItemInitialState takes no arguments, so it can only work from the node's own
        /// current properties.
        /// </summary>
        void SetTreeViewItemInitialState();

        ICommandBase CmdSetUserRight { get; set; }

        /// <summary>
        /// This is the parameter object that goes with CmdSetUserRight; it is typed for updating an
        /// entity field.
        /// </summary>
        ICmdParamsUpdateEntityField CmdParamSetUserRight { get; set; }

        ICommandBase CmdGotFocus { get; set; }
    }
}
