/*
 * Defines two contracts for a time zone tree. A tree view node raises property change events,
 * exposes its expanded and selected state, and lists its child nodes in an observable collection.
 * A separate child-items contract adds a time zone item and returns an item.
 */
using Interfaces.Entities.Misc;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Interfaces.Services.Users
{
    public interface IIANATimeZoneChildItems
    {
        IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem newItem);
    }

    public interface IIANATimeZoneTreeViewItem : INotifyPropertyChanged
    {
        string TreeViewItemName { get; }

        bool IsExpanded { get; set; }

        bool IsSelected { get; set; }

        ObservableCollection<IIANATimeZoneTreeViewItem> Children { get; }
    }
}
