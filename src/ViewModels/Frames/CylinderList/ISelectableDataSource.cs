using System;
using ViewModels.Frames.CylinderList.DataModel;

namespace ViewModels.Frames.CylinderList
{
    /// <summary>
    /// A list's data source with the row the user selected.
    /// </summary>
    public interface ISelectableDataSource
    {
        IFilterableListBoxItem SelectedItem { get; set; }

        /// <summary>
        /// The rows the list shows.
        /// </summary>
        IDataSource Source { get; }

        event EventHandler SelectedItemChanged;

        /// <summary>
        /// Raised once the last row of the whole list has been selected by SelectVeryLastItem.
        /// </summary>
        event EventHandler VeryLastItemSelected;

        /// <summary>
        /// Shows the last page and selects its last row, e.g. the element just created.
        /// </summary>
        void SelectVeryLastItem();

        void Refresh();
    }
}
