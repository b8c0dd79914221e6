/*
 * Keeps an ordered flat list of key-list nodes behind the untyped IBasicInfoItems calls, casting
 * arguments to the key-list types. Positions are 1-based and become indexes by subtracting one,
 * except in InsertItem, which uses pos directly. Lookups match on item type and id together and
 * stop at the first hit. GetPosInList underlies the remove and update methods. Items is created
 * lazily, so the getter never yields null.
 */
namespace LoadOnDemandControllers.UIModel.KeyList
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.KeyList;
    using Types.UI;

    #endregion

    public class BasicInfoKeyListItems: IBasicInfoItems
    {
        #region Atributes

        private List<IBasicInfoKeyListItemMultiLevel> _Items;
        #endregion

        #region IBasicInfoKeyListItems interface

        public List<IBasicInfoKeyListItemMultiLevel> Items
        {
            get
            {
                if(_Items == null)
                {
                    _Items = new List<IBasicInfoKeyListItemMultiLevel>();
                }
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }

        /// <summary>
        /// pos must be 1 or more. A value above Count returns null, but 0 or below throws
        /// ArgumentOutOfRangeException from the indexer.
        /// </summary>
        public object GetItem(int pos)
        {
            if (Items == null)
            {
                return null;
            }
            if (pos > Items.Count())
            {
                return null;
            }
            return Items[pos - 1];
        }

        /// <summary>
        /// Returns the first node matching both type and id, or null. The same id under another
        /// type does not match.
        /// </summary>
        public object FindItem(object itemType, int id)
        {
            if (Items == null)
            {
                return null;
            }
            for (int pos = 1; pos <= Items.Count();pos++)
            {
                var aBasicInfo = Items[pos - 1];
                if((aBasicInfo.ItemType == (KeyListItemType) itemType) && (aBasicInfo.ID == id))
                {
                    return aBasicInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Yields the 1-based position of the first match, or -1, which callers check before
        /// indexing with pos - 1.
        /// </summary>
        public int GetPosInList(object itemType, int id)
        {
            if (Items == null)
            {
                return -1;
            }
            for (int pos = 1; pos <= Items.Count(); pos++)
            {
                var aBasicInfo = Items[pos - 1];
                if ((aBasicInfo.ItemType == (KeyListItemType)itemType) && (aBasicInfo.ID == id))
                {
                    return pos;
                }
            }
            return -1;           
        }

        public void AddItem(object item)
        {
            Items.Add((IBasicInfoKeyListItemMultiLevel)item);
        }

        /// <summary>
        /// pos is passed as a zero-based index, placing the item just after the node at 1-based
        /// position pos. With two items, pos 1 inserts it second and pos 2 appends it.
        /// </summary>
        public void InsertItem(int pos, object item)
        {
            if (pos >= Items.Count()) //List<> start at 0, but positions in the list start at 1
            {
                Items.Add((IBasicInfoKeyListItemMultiLevel)item);
            }
            else
            {
                Items.Insert(pos, (IBasicInfoKeyListItemMultiLevel)item);
            }
        }

        /// <summary>
        /// Drops only the matched node, not the entries after it. Call RemoveSubItems before this
        /// while the node can still be found.
        /// </summary>
        public void RemoveItem(object itemType, int id)
        {
            int pos = GetPosInList(itemType, id);
            if(pos < 0)
            {
                return;
            }
            Items.RemoveAt(pos - 1);
        }

        /// <summary>
        /// Used as a zero-based index, the 1-based pos already targets the entry after the node.
        /// Entries are removed there until one shares the node's item type or the list ends. For
        /// example, [G1, K, G2] cleared for G1 becomes [G1, G2].
        /// </summary>
        public void RemoveSubItems(object itemType, int id)
        {
            int pos = GetPosInList(itemType, id);
            if (pos < 0)
            {
                return;
            }
            bool doItAgain = true;
            // The index stays fixed because RemoveAt moves the next entry into slot pos.
            while (doItAgain && pos < Items.Count())
            {
                if (Items[pos].ItemType == (KeyListItemType) itemType)
                {
                    doItAgain = false;
                }
                else
                {
                    Items.RemoveAt(pos);
                }
            }
        }

        /// <summary>
        /// Does nothing if no node matches. Changing the count shifts every later node's position
        /// in GetFirsItemToShow.
        /// </summary>
        public void UpdateItem(object itemType, int id, int numElements)
        {
            int pos = GetPosInList((KeyListItemType) itemType, id);
            if (pos < 0)
            {
                return;
            }
            Items[pos - 1].NumElecKeys = numElements;
        }

        /// <summary>
        /// A node occupies its own position plus NumElecKeys after it. Counts 1, 2 and 0 put the
        /// nodes at 1, 3 and 6, so newPosition 3 returns the second node and 2 returns null.
        /// </summary>
        public object GetFirsItemToShow(int newPosition)
        {
            int position = 0;
            for (int i = 1; i <= Items.Count(); i++)
            {
                position++; //New element in the list
                var aBasicInfo = Items[i - 1];
                if(position == newPosition)
                {
                    return aBasicInfo;
                }
                else
                {
                    //element included in BufferSub
                    position = position + aBasicInfo.NumElecKeys;
                }
            }
            return null;
        }

        public int GetNumItems()
        {
            if (Items == null)
            {
                return 0;
            }
            return Items.Count();
        }

        public void Clear()
        {
            if (Items == null)
            {
                return;
            }
            Items.Clear();
        }
        #endregion
    }
}
