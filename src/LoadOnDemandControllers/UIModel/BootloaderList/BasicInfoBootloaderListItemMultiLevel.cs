/*
 * Keeps a flat, display-ordered index of a multi-level bootloader list. Each
 * BasicInfoBootloaderListItemMultiLevel records one node's type, ID, expand state, child count,
 * visible range and buffer window, and BasicInfoBootloaderListItems stores these records. Records
 * are matched on item type plus ID. Positions are one-based except in InsertItem. The records that
 * follow a node count as its children until one of the same type appears.
 */
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.UI.ElectronicProducts.Bootloaders;
using System;
using System.Collections.Generic;
using System.Linq;
using Types.UI;
using Utilities;
using Types.ElectronicProducts.BootloaderList;

namespace LoadOnDemandControllers.UIModel.BootloaderList
{
    public class BasicInfoBootloaderListItemMultiLevel : IBasicInfoBootloaderListItemMultiLevel
    {
        private BootloaderListItemType _ItemType;
        private int _ID;
        private ListNodeState _NodeState;
        private int _NumBootloaders;
        private int _VisibleFrom;
        private int _VisibleTo;

        private ILoadOnDemandBufferInfo _BufferInfo;

        public BasicInfoBootloaderListItemMultiLevel()
        {
            
        }

        /// <summary>
        /// Reading BufferInfo runs its lazy getter, so a buffer exists before its window is set to
        /// rows 1 through bufferSize, with the position on row 1. VisibleFrom and VisibleTo stay 0.
        /// </summary>
        public BasicInfoBootloaderListItemMultiLevel(BootloaderListItemType itemType, int id,ListNodeState nodeState,int numBootloaders, int bufferSize)
        {
            this.ItemType = itemType;
            this.ID = id;
            this.NodeState = nodeState;
            this.NumBootloaders = numBootloaders;

            this.BufferInfo.BufferTop = 1;
            this.BufferInfo.BufferBottom = bufferSize;
            this.BufferInfo.Position = 1;
        }

        /// <summary>
        /// Created on first read, so the constructor and callers can write its fields without a
        /// null check.
        /// </summary>
        public ILoadOnDemandBufferInfo BufferInfo
        {
            get {

                if (_BufferInfo == null)
                {
                    _BufferInfo = new LoadOnDemandBufferInfo();
                }

                return _BufferInfo;
            }

            set
            {
                _BufferInfo = value;
            }
        }

        public BootloaderListItemType ItemType
        {
            get
            {
                return _ItemType;
            }

            set
            {
                _ItemType = value;
            }
        }

        public int ID
        {
            get
            {
                return _ID;
            }

            set
            {
                _ID = value;
            }
        }

        public ListNodeState NodeState
        {
            get
            {
                return _NodeState;
            }

            set
            {
                _NodeState = value;
            }
        }

        /// <summary>
        /// Number of rows beneath this node; GetFirsItemToShow skips this many positions after the
        /// node.
        /// </summary>
        public int NumBootloaders
        {
            get
            {
                return _NumBootloaders;
            }

            set
            {
                _NumBootloaders = value;
            }
        }

        public int VisibleFrom
        {
            get
            {
                return _VisibleFrom;
            }

            set
            {
                _VisibleFrom = value;
            }
        }

        public int VisibleTo
        {
            get
            {
                return _VisibleTo;
            }

            set
            {
                _VisibleTo = value;
            }
        }
    }

    public class BasicInfoBootloaderListItems : IBasicInfoItems
    {
        private List<IBasicInfoBootloaderListItemMultiLevel> _Items;

        /// <summary>
        /// An empty list is created on first read, and again on the next read after null is
        /// assigned.
        /// </summary>
        public List<IBasicInfoBootloaderListItemMultiLevel> Items
        {
            get
            {
                if (_Items == null)
                {
                    _Items = new List<IBasicInfoBootloaderListItemMultiLevel>();
                }
                return _Items;
            }

            set
            {
                _Items = value;
            }
        }

        /// <summary>
        /// One-based: pos 1 returns Items[0], and a pos above the count returns null.
        /// </summary>
        public Object GetItem(int pos)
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
        /// Returns the first record whose type and ID both match, else null. itemType must hold a
        /// BootloaderListItemType, or the unboxing cast throws InvalidCastException.
        /// </summary>
        public Object FindItem(Object itemType, int id)
        {
            if (Items == null)
            {
                return null;
            }
           
            for (int i = 1; i <= Items.Count(); i++)
            {
                var item = Items[i - 1];
                if (item.ItemType == (BootloaderListItemType)itemType && item.ID == id)
                {
                    return item;
                }
            }

            return null;
        }


        /// <summary>
        /// Uses the same match as FindItem but returns the one-based position (3 for the third
        /// record), or -1 when nothing matches.
        /// </summary>
        public int GetPosInList(Object itemType, int id)
        {
            if (Items == null)
            {
                return -1;
            }

            for (int i = 1; i <= Items.Count(); i++)
            {
                var item = Items[i - 1];
                if (item.ItemType == (BootloaderListItemType)itemType && item.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        public void AddItem(Object item)
        {
            Items.Add((IBasicInfoBootloaderListItemMultiLevel)item);
        }

        /// <summary>
        /// pos is a zero-based index here, so a position from GetPosInList inserts right after the
        /// found record: a record found at 2 gives index 2, the third slot. Any pos at or past the
        /// count appends.
        /// </summary>
        public void InsertItem(int pos, Object item)
        {
            if (pos >= Items.Count())
            {
                Items.Add((IBasicInfoBootloaderListItemMultiLevel)item);
            }
            else
            {
                Items.Insert(pos, (IBasicInfoBootloaderListItemMultiLevel)item);
            }
        }

        public void RemoveItem(Object itemType, int id)
        {
            int pos = GetPosInList(itemType, id);
            if (pos < 0)
            {
                return;
            }
            Items.RemoveAt(pos - 1);
        }

        /// <summary>
        /// Because pos is one-based, Items[pos] is the record right after the match. Removal
        /// repeats at that index until a record of the parent's type or the end of the list, and
        /// each RemoveAt shifts the next record into the slot. With types [A,B,B,A] and the first A
        /// as the parent, both B records go and both A records stay.
        /// </summary>
        public void RemoveSubItems(object itemType, int id)
        {
            int pos = GetPosInList(itemType, id);
            if (pos < 0)
            {
                return;
            }
            Boolean fine = true;

            while (fine && pos < Items.Count())
            {
                if (Items[pos].ItemType == (BootloaderListItemType)itemType)
                {
                    fine = false;
                }
                else
                {
                    Items.RemoveAt(pos);
                }
            }
        }

        /// <summary>
        /// The new child count shifts every later position that GetFirsItemToShow computes.
        /// </summary>
        public void UpdateItem(Object itemType, int id, int numElements)
        {
            int pos = GetPosInList((BootloaderListItemType)itemType, id);
            if (pos < 0)
            {
                return;
            }
            Items[pos - 1].NumBootloaders = numElements;
        }


        /// <summary>
        /// Each record takes one position plus NumBootloaders positions for its children. With
        /// counts 3, 0 and 2 the records sit at positions 1, 5 and 6. newPosition 3 falls among the
        /// first node's children and returns null, as does any position past the end.
        /// </summary>
        public Object GetFirsItemToShow(int newPosition)
        {
            int countPos = 0;
            IBasicInfoBootloaderListItemMultiLevel item;
            for (int i = 1; i <= Items.Count(); i++)
            {
                countPos++;
                item = Items[i - 1];

                if (countPos == newPosition)
                {
                    return item;
                }

                countPos = countPos + item.NumBootloaders;
            }

            return null;
        }

        public int GetNumItems()
        {
            if (Items == null)
            {
                return 0;
            }
            return (Items.Count());
        }

        public void Clear()
        {
            if (Items == null)
            {
                return;
            }

            Items.Clear();
        }
    }
}
