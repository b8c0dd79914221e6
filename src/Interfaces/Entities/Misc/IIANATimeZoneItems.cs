using System.Collections.ObjectModel;

namespace Interfaces.Entities.Misc
{
    /// <summary>
    /// To parse sub items, always make use of AddAnaTimeZoneItem, the complete tree will properly handled.
    /// </summary>
    public interface IIANATimeZoneItems
    {
        IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem newItem);
        /// <summary>
        /// Adds newItem beneath parentItem in the tree.
        /// </summary>
        IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem parentItem, IIANATimeZoneItem newItem);

        ObservableCollection<IIANATimeZoneItem> Items { get; }
    }
}
