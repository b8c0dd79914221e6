/*
 * Observable list of CKey rows built from ICKey entities. Rows can be looked up by position or by
 * key, and removed by index or by row. A settable predicate decides which elements can be marked
 * to program.
 */
using Interfaces.Entities.Systems;
using Interfaces.UI.Lists;
using System;
using System.Collections.ObjectModel;
using Types.CKeyList;

namespace Interfaces.UI.CKeyList
{
    public interface ICKeyListItems : IBaseListItems
    {
        ObservableCollection<ICKeyListItem> Data { get; }

        ICKeyListItem AddCKey(ICKey cKey);

        /// <summary>
        /// Returns an integer position for a row, for use with Get(int) and RemoveItem(int).
        /// </summary>
        int FindItemPosition(ICKeyListItem cKeyListItem);

        ICKeyListItem Get(int index);

        void RemoveItem(int index);

        void RemoveItem(ICKeyListItem item);

        ICKeyListItem GetCKeyListItem(ICKey cKey);

        /// <summary>
        /// The predicate takes object, so each item arrives untyped and the predicate must cast it
        /// itself.
        /// </summary>
        System.Predicate<object> CanMarkToProgramElements { get; set; }

    }
}
