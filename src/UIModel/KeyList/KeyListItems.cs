using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Interfaces.ClassFactory;
using Interfaces.Collections;
using Interfaces.Entities.Systems;
using Interfaces.UI.KeyList;
using Types.KeyList;
using UIModel.Lists;

namespace UIModel.KeyList
{
    /// <summary>
    /// Key list rows: each key group followed by its electronic keys. Like the other list wrappers,
    /// positions start at 1 and a row that is not there has position 0. An electronic key may be
    /// marked for programming when the predicate accepts its programming information; without a
    /// predicate none may be marked. A key the user unmarks is kept in ElecKeysUnselectedToProgram.
    /// </summary>
    public class KeyListItems : BaseListItems, IKeyListItems
    {
        private readonly IClassFactory _ClassFactory;

        public KeyListItems(IClassFactory classFactory)
        {
            _ClassFactory = classFactory;
            Data = classFactory.General.Collections.GenerateDispatchingObservableCollection<IKeyListItem>();
        }

        public IDispatchingObservableCollection<IKeyListItem> Data { get; }

        public ObservableCollection<int> ElecKeysUnselectedToProgram { get; set; } = new ObservableCollection<int>();

        public Predicate<object> CanMarkToProgramElements { get; set; }

        public IKeyListItem AddKeyGroup(IKeyGroup keyGroup)
        {
            return InsertKeyGroup(Data.Count + 1, keyGroup);
        }

        public IKeyListItem InsertKeyGroup(int position, IKeyGroup keyGroup)
        {
            var item = new KeyListItem(_ClassFactory, keyGroup);
            Data.Insert(position - 1, item);
            return item;
        }

        public IKeyListItem InsertElectronicKey(int position, IElectronicKey electronicKey)
        {
            var item = new KeyListItem(_ClassFactory, electronicKey);
            item.CanMarkToProgram = CanMarkToProgramElements != null && CanMarkToProgramElements(item.CLIQProgrammingInformation);
            item.PropertyChanged += OnItemPropertyChanged;
            Data.Insert(position - 1, item);
            return item;
        }

        public int FindItemPosition(IKeyListItem keyListItem)
        {
            return Data.IndexOf(keyListItem) + 1;
        }

        /// <summary>
        /// A new group goes after the selected row's group and its keys; with no row selected, at
        /// the end.
        /// </summary>
        public int GetKeyGroupInsertPosition(IKeyListItem selectedItem)
        {
            int position = FindItemPosition(selectedItem);
            return position == 0 ? Data.Count + 1 : AfterFollowingKeys(position);
        }

        /// <summary>
        /// A new key goes last in the selected row's group; -1 when no row is selected, since
        /// a key needs a group.
        /// </summary>
        public int GetElectronicKeyInsertPosition(IKeyListItem selectedItem)
        {
            int position = FindItemPosition(selectedItem);
            return position == 0 ? -1 : AfterFollowingKeys(position);
        }

        public IKeyListItem Get(int index)
        {
            return index < 1 || index > Data.Count ? null : Data[index - 1];
        }

        /// <summary>
        /// The row of the key group with the same id in the same system, or null.
        /// </summary>
        public IKeyListItem GetKeyGroupListItem(IKeyGroup keyGroup)
        {
            return Data.FirstOrDefault(item => item.ItemType == KeyListItemType.KeyGroup && item.ID == keyGroup.ID && item.IDSystem == keyGroup.IDSystem);
        }

        /// <summary>
        /// The row of the electronic key with the same id in the same system, or null.
        /// </summary>
        public IKeyListItem GetElectronicKeyListItem(IElectronicKey electronicKey)
        {
            return Data.FirstOrDefault(item => item.ItemType == KeyListItemType.ElectronicKey && item.ID == electronicKey.ID && item.IDSystem == electronicKey.IDSystem);
        }

        public void RemoveItem(int index)
        {
            Data.RemoveAt(index - 1);
        }

        public void RemoveItem(IKeyListItem item)
        {
            Data.Remove(item);
        }

        public void Clear()
        {
            Data.Clear();
        }

        /// <summary>
        /// The position after the electronic keys that follow the given position.
        /// </summary>
        private int AfterFollowingKeys(int position)
        {
            int next = position + 1;
            while (Get(next)?.ItemType == KeyListItemType.ElectronicKey)
            {
                next++;
            }
            return next;
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(IKeyListItem.SelectedToProgram))
            {
                return;
            }
            var item = (IKeyListItem)sender;
            if (item.SelectedToProgram)
            {
                ElecKeysUnselectedToProgram.Remove(item.ID);
            }
            else if (!ElecKeysUnselectedToProgram.Contains(item.ID))
            {
                ElecKeysUnselectedToProgram.Add(item.ID);
            }
        }
    }
}
