/*
 * Keeps an ordered flat list of firmware-list nodes and serves the untyped IBasicInfoItems calls
 * by casting their arguments to firmware types. Positions passed in and returned are 1-based and
 * become list indexes by subtracting one, except in InsertItem. Nodes are matched on the pair of
 * item type and id, and the first match wins. GetPosInList is the lookup that RemoveItem,
 * RemoveSubItems and UpdateItem build on. Items is created lazily, so the getter never yields
 * null.
 */
namespace LoadOnDemandControllers.UIModel.FirmwareList
{
    #region Using Directives

    using System.Collections.Generic;
    using System.Linq;
    using Interfaces.LoadOnDemanController.UIModel;
    using Types.ElectronicProducts.Firmwares;

    #endregion

    public class BasicInfoFirmwareListItems : IBasicInfoItems
    {
        #region Atributes

        private List<IBasicInfoFirmwareListItemMultiLevel> _Items;
        #endregion

        #region IBasicInfoFirmwareListItems interface

        public List<IBasicInfoFirmwareListItemMultiLevel> Items
        {
            get
            {
                if(_Items == null)
                {
                    _Items = new List<IBasicInfoFirmwareListItemMultiLevel>();
                }
                return _Items;
            }
            set
            {
                _Items = value;
            }
        }

        /// <summary>
        /// Requires pos of at least 1. A pos above Count returns null, while 0 or less makes the
        /// indexer throw ArgumentOutOfRangeException.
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
            return Items[pos - 1]; //List<> start at 0, but positions in the list start at 1
        }

        /// <summary>
        /// Scans in order and returns the first node whose type and id both match, or null. A node
        /// with the same id but another type is skipped.
        /// </summary>
        public object FindItem(object itemType, int id)
        {
            if (Items == null)
            {
                return null;
            }
            for (int pos = 1; pos <= Items.Count();pos++)
            {
                IBasicInfoFirmwareListItemMultiLevel aBasicInfo = Items[pos - 1]; //List<> start at 0, but positions in the list start at 1
                if((aBasicInfo.ItemType == (FirmwareListItemType) itemType) && (aBasicInfo.ID == id))
                {
                    return aBasicInfo;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the 1-based position of the first match, or -1 when there is none, so callers
        /// test pos &lt; 0 before indexing with pos - 1.
        /// </summary>
        public int GetPosInList(object itemType, int id)
        {
            if (Items == null)
            {
                return -1;
            }
            for (int pos = 1; pos <= Items.Count(); pos++)
            {
                IBasicInfoFirmwareListItemMultiLevel aBasicInfo = Items[pos - 1]; //List<> start at 0, but positions in the list start at 1
                if ((aBasicInfo.ItemType == (FirmwareListItemType)itemType) && (aBasicInfo.ID == id))
                {
                    return pos;
                }
            }
            return -1;           
        }

        public void AddItem(object item)
        {
            Items.Add((IBasicInfoFirmwareListItemMultiLevel)item);
        }

        /// <summary>
        /// Here pos goes straight to List.Insert as a zero-based index, so the item lands after the
        /// node at 1-based position pos. With three items, pos 1 makes it second, and pos 3 or more
        /// appends it.
        /// </summary>
        public void InsertItem(int pos, object item)
        {
            if (pos >= Items.Count()) //List<> start at 0, but positions in the list start at 1
            {
                Items.Add((IBasicInfoFirmwareListItemMultiLevel)item);
            }
            else
            {
                Items.Insert(pos, (IBasicInfoFirmwareListItemMultiLevel)item);
            }
        }

        /// <summary>
        /// Removes only the node itself. RemoveSubItems needs the node present to find it, so it
        /// must run first to drop the entries that follow.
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
        /// The 1-based pos, read as a zero-based index, already points at the entry after the node,
        /// so the node itself stays. Removal repeats until the next entry of the node's item type
        /// or the list end. For example, [A1, B, B, A2] cleared for A1 becomes [A1, A2].
        /// </summary>
        public void RemoveSubItems(object itemType, int id)
        {
            int pos = GetPosInList(itemType, id);
            if (pos < 0)
            {
                return;
            }
            bool doItAgain = true;
            // pos never advances, because each RemoveAt shifts the next entry into index pos.
            while (doItAgain && pos < Items.Count())
            {
                if (Items[pos].ItemType == (FirmwareListItemType) itemType)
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
        /// Does nothing when no node matches. The new count moves every later node's position in
        /// GetFirsItemToShow.
        /// </summary>
        public void UpdateItem(object itemType, int id, int numElements)
        {
            int pos = GetPosInList((FirmwareListItemType)itemType, id);
            if (pos < 0)
            {
                return;
            }
            Items[pos - 1].NumFirmwares = numElements;
        }

        /// <summary>
        /// Each node takes its own position plus NumFirmwares positions after it, and only a node's
        /// own position matches. With counts 2, 0 and 3 the nodes sit at 1, 4 and 5: newPosition 4
        /// returns the second node, while 2, 3 or 6 return null.
        /// </summary>
        public object GetFirsItemToShow(int newPosition)
        {
            int position = 0;
            for (int i = 1; i <= Items.Count(); i++)
            {
                position++; //New element in the list
                IBasicInfoFirmwareListItemMultiLevel aBasicInfo = Items[i - 1]; //List<> start at 0, but positions in the list start at 1
                if(position == newPosition)
                {
                    return aBasicInfo;
                }
                else
                {
                    //element included in BufferSub
                    position = position + aBasicInfo.NumFirmwares;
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
