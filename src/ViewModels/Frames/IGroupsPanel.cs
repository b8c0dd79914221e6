using System;
using System.Windows.Controls;
using OnlineSOs.Enumerations;
using Optional;
using ViewModels.Frames.CylinderList;

namespace ViewModels.Frames
{
    /// <summary>
    /// The group side of an elements-with-groups screen: the group list and the card of the
    /// selected group.
    /// </summary>
    public interface IGroupsPanel<TGroup> : IDisposable
    {
        ListViewModel<GroupSortingField> List { get; }

        Option<TGroup> SelectedItem { get; }

        /// <summary>
        /// The card of the selected group, null with no selection.
        /// </summary>
        UserControl Frame { get; }

        void Refresh();
    }
}
