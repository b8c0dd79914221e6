using System.ComponentModel;

using Interfaces.Services.Users;

using Types.Entities.Misc;

namespace Interfaces.Entities.Misc
{
    /// <summary>
    /// To parse sub items, always make use of AddAnaTimeZoneItem, the complete tree will properly handled.
    /// </summary>
    public interface IIANATimeZoneItem : IIANATimeZoneTreeViewItem,
                                         INotifyPropertyChanged
    {
        // Identity.
        string Name { get; set; }
        TimeZoneItemType TimeZoneItemType { get; set; }

        // Relationships.

        /// <summary>
        /// Avoid filling this IIANATimeZoneChildItems using directly its Add.
        /// </summary>
        IIANATimeZoneChildItems Items { get; }

        /// <summary>
        /// Kept consistent by AddAnaTimeZoneItem when children are added.
        /// </summary>
        IIANATimeZoneItem Parent { get; set; }

        IIANATimeZoneItem AddAnaTimeZoneItem(IIANATimeZoneItem newItem);
    }
}
