using System;

namespace Interfaces.LoadOnDemanController.UIModel
{
    /// <summary>
    /// Wrapper that describes the IBasicInfoItems
    /// </summary>
    public interface IBasicInfoItems
    {
        /// <summary>
        /// Clear the buffer
        /// </summary>
        void Clear();

        /// <summary>
        /// Find an item
        /// </summary>
        object FindItem(Object itemType, int id);

        /// <summary>
        /// Returns the IBasicInfoItemMultiLevel in the pos '<paramref name="pos"/>'
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        object GetItem(int pos);

        /// <summary>
        /// Returns the pos
        /// </summary>
        /// <param name="itemType"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        int GetPosInList(Object itemType, int id);

        /// <summary>
        /// Add item into the list
        /// </summary>
        void AddItem(object item);

        /// <summary>
        /// Insert item into the list
        /// </summary>
        void InsertItem(int pos, object item);

        /// <summary>
        /// Remove all the subItems of an item
        /// </summary>
        void RemoveSubItems(Object itemType, int id);

        /// <summary>
        /// Remove an item from the list
        /// </summary>
        void RemoveItem(Object itemType, int id);

        /// <summary>
        /// Return the first to show subItem
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        object GetFirsItemToShow(int position);

        /// <summary>
        /// Update the number of subitems
        /// </summary>
        void UpdateItem(object itemType, int id, int numElements);

        /// <summary>
        /// Return list'number of items modeld by load on demand
        /// </summary>
        int GetNumItems();
    }
}
