/*
 * Keeps an ordered list of contact items in an ObservableCollection, whose own events report
 * additions and removals. The index-based methods are one-based: GetItem(1) and RemoveItem(1)
 * reach the collection's element 0. Clone and CopyTo walk the list with that one-based indexing
 * and add a clone of each item, so the result shares no item objects with the source.
 */
using System.Collections.ObjectModel;
using Interfaces.Entities.Misc.ContactInformation;
using Utilities;

namespace DataModel.Misc.ContactInformation
{
    public class ContactInformation : PropertyChangedNotifierSource , IContactInformation
    {
        private ObservableCollection<IContactInformationItem> _Items;
        #region Constructors

        public ContactInformation()
        {
            _Items = new ObservableCollection<IContactInformationItem>();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Returns the collection itself, so callers can add or remove items directly; CopyTo
        /// relies on this to clear its target.
        /// </summary>
        public ObservableCollection<IContactInformationItem> Items
        {
            get { return _Items; }
        }



        #endregion
        #region Methods

        public void AddItem(IContactInformationItem item)
        {
            _Items.Add(item);
        }

        public void AddMainEmail(IContactInformationItem item)
        {
            // Inserting at position 0 puts the item first; its type is not checked.
            _Items.Insert(0,item);        }

        /// <summary>
        /// Index 1 removes the first item. Index 0, or any index above Count, throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void RemoveItem(int index)
        {
            _Items.RemoveAt(index-1);
        }

        public void RemoveItem(IContactInformationItem item)
        {
            // Matches by equality; an item that is not in the list leaves it unchanged.
            _Items.Remove(item);
        }

        public int Count()
        {
            return _Items.Count;
        }

        public IContactInformationItem GetItem(int index)
        {
            // The pre-decrement turns the one-based index into a zero-based one, so 3 reads
            // element 2 and 0 throws.
            return _Items[--index];
        }

        #endregion
        #region Interface Members

        public IContactInformation Clone()
        {
            IContactInformation newContactInformation = new DataModel.Misc.ContactInformation.ContactInformation();
            // The count is read once before the loop. Example: with 3 items, GetItem is called
            // with 1, 2 and 3 and reads elements 0, 1 and 2.
            for (int i = 1, itemCount = Count(); i <= itemCount; i++)
            {
                IContactInformationItem item = GetItem(i).Clone();
                newContactInformation.AddItem(item);
            }
            return newContactInformation;
        }

        public void CopyTo(IContactInformation target)
        {
            // Clearing first makes the target end with exactly the source's items. The target must
            // be a different instance: if it is this one, the clear empties the source and nothing
            // is copied.
            target.Items.Clear();
            for (int i = 1, itemCount = Count(); i <= itemCount; i++)
            {
                IContactInformationItem item = GetItem(i).Clone();
                target.AddItem(item);
            }
        }

        #endregion
                
    }
}
