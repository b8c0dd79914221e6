/*
 * A key list on IBaseListItems whose rows sit in a dispatching observable collection. Key groups
 * are appended or inserted, and electronic keys are inserted at positions that the insert-position
 * methods return for a selected row. Rows are looked up by row or entity, removed singly or
 * cleared, and a predicate governs marking to program.
 */
using System;
using System.Collections.ObjectModel;
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.UI.Lists;

namespace Interfaces.UI.KeyList
{
    public interface IKeyListItems : IBaseListItems
    {
        IDispatchingObservableCollection<IKeyListItem> Data { get; }

        IKeyListItem AddKeyGroup(IKeyGroup keyGroup);

        IKeyListItem InsertKeyGroup(int position, IKeyGroup keyGroup);

        IKeyListItem InsertElectronicKey(int position, IElectronicKey electronicKey);

        int FindItemPosition(IKeyListItem keyListItem);

        int GetKeyGroupInsertPosition(IKeyListItem selectedItem);

        int GetElectronicKeyInsertPosition(IKeyListItem selectedItem);

        /// <summary>
        /// A settable observable collection of integers, held apart from Data.
        /// </summary>
        ObservableCollection<int> ElecKeysUnselectedToProgram { get; set; }

        IKeyListItem Get(int index);

        IKeyListItem GetKeyGroupListItem(IKeyGroup keyGroup);

        IKeyListItem GetElectronicKeyListItem(IElectronicKey electronicKey);

        void RemoveItem(int index);

        void RemoveItem(IKeyListItem item);

        void Clear();

        Predicate<object> CanMarkToProgramElements { get; set; }
    }
}
