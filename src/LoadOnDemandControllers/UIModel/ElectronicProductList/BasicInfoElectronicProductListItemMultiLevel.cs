/*
 * Keeps a flat, display-ordered index of a multi-level electronic product list. Each
 * BasicInfoElectronicProductListItemMultiLevel records one node's type, ID, expand state, child
 * count, visible range and buffer window, and BasicInfoElectronicProductListItems stores these
 * records. Lookups match on item type plus ID. Positions are one-based everywhere except
 * InsertItem. A node's children are the records after it, up to the next record of the same type.
 */
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;
using System;
using System.Collections.Generic;
using System.Linq;
using Types.UI;
using Utilities;
using Types.ElectronicProducts.ElectronicProductList;

namespace LoadOnDemandControllers.UIModel.ElectronicProductList
{
    public class BasicInfoElectronicProductListItemMultiLevel : IBasicInfoElectronicProductListItemMultiLevel
    {
        private ElectronicProductListItemType _ItemType;
        private int _ID;
        private ListNodeState _NodeState;
        private int _NumElectronicProducts;
        private int _VisibleFrom;
        private int _VisibleTo;

        private ILoadOnDemandBufferInfo _BufferInfo;

        public BasicInfoElectronicProductListItemMultiLevel()
        {

        }

        /// <summary>
        /// The BufferInfo getter creates the buffer on this first read, so the window can be set
        /// straight away to rows 1 through bufferSize, position 1. VisibleFrom and VisibleTo keep
        /// their default 0.
        /// </summary>
        public BasicInfoElectronicProductListItemMultiLevel(ElectronicProductListItemType itemType, int id, ListNodeState nodeState, int numElectronicProducts, int bufferSize )
        {
            this.ItemType = itemType;
            this.ID = id;
            this.NodeState = nodeState;
            this.NumElectronicProducts = numElectronicProducts;

            this.BufferInfo.BufferTop = 1;
            this.BufferInfo.BufferBottom = bufferSize;
            this.BufferInfo.Position = 1;
        }

        /// <summary>
        /// Lazily created, so writes through it never meet a null buffer; assigning null just makes
        /// the next read build a new one.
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

        public ElectronicProductListItemType ItemType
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
        /// Rows beneath this node; GetFirsItemToShow adds this to the running position to step past
        /// the node's children.
        /// </summary>
        public int NumElectronicProducts
        {
            get
            {
                return _NumElectronicProducts;
            }

            set
            {
                _NumElectronicProducts = value;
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

    public class BasicInfoElectronicProductListItems : IBasicInfoItems
    {
        private List<IBasicInfoElectronicProductListItemMultiLevel> _Items;

        /// <summary>
        /// An empty list is created on first read, and again on the next read after null is
        /// assigned.
        /// </summary>
        public List<IBasicInfoElectronicProductListItemMultiLevel> Items
        {
            get
            {
                if (_Items == null)
                {
                    _Items = new List<IBasicInfoElectronicProductListItemMultiLevel>();
                }
                return _Items;
            }

            set
            {
                _Items = value;
            }
        }

        /// <summary>
        /// Positions start at 1, so pos 1 maps to Items[0]. A pos greater than the count yields
        /// null.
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
        /// Scans in order and returns the first record matching both type and ID, or null. itemType
        /// must hold an ElectronicProductListItemType, or the unboxing cast throws
        /// InvalidCastException.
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
                if (item.ItemType == (ElectronicProductListItemType)itemType && item.ID == id)
                {
                    return item;
                }
            }

            return null;
        }

        /// <summary>
        /// Same match as FindItem, but returns the one-based position, for example 1 for the first
        /// record, or -1 when absent.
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
                if (item.ItemType == (ElectronicProductListItemType)itemType && item.ID == id)
                {
                    return i;
                }
            }

            return -1;
        }

        public void AddItem(Object item)
        {
            Items.Add((IBasicInfoElectronicProductListItemMultiLevel)item);
        }

        /// <summary>
        /// Unlike the other methods, pos is a zero-based List index. A position taken from
        /// GetPosInList therefore places the new record directly after the found one: found at 4
        /// inserts at index 4, the fifth slot. A pos at or beyond the count appends.
        /// </summary>
        public void InsertItem(int pos, Object item)
        {
            if (pos >= Items.Count())
            {
                Items.Add((IBasicInfoElectronicProductListItemMultiLevel)item);
            }
            else
            {
                Items.Insert(pos, (IBasicInfoElectronicProductListItemMultiLevel)item);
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
        /// The one-based pos already indexes the record after the match. Records there are removed
        /// one at a time, each removal pulling the next into the same index, until a record of the
        /// parent's type or the end is reached. With types [A,B,A] and the first A as the parent,
        /// only the B is removed.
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
                if (Items[pos].ItemType == (ElectronicProductListItemType)itemType)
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
        /// Stores the new child count, which moves the positions of all later records in
        /// GetFirsItemToShow.
        /// </summary>
        public void UpdateItem(Object itemType, int id, int numElements)
        {
            int pos = GetPosInList((ElectronicProductListItemType)itemType, id);
            if (pos < 0)
            {
                return;
            }
            Items[pos - 1].NumElectronicProducts = numElements;
        }

        /// <summary>
        /// Each record occupies one position followed by NumElectronicProducts positions for its
        /// children. Counts 2, 1 and 0 place the records at 1, 4 and 6. newPosition 2 lands inside
        /// the first node's children and gets null, as does a position past the last record.
        /// </summary>
        public Object GetFirsItemToShow(int newPosition)
        {
            int countPos = 0;
            IBasicInfoElectronicProductListItemMultiLevel item;
            for (int i = 1; i <= Items.Count(); i++)
            {
                countPos++;
                item = Items[i - 1];

                if (countPos == newPosition)
                {
                    return item;
                }

                countPos = countPos + item.NumElectronicProducts;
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
