using System;
using System.Collections;

namespace ViewModels.Frames.CylinderList.DataModel
{
    /// <summary>
    /// The rows a list has loaded: one page of the rows its arrangement gives.
    /// </summary>
    public interface IDataSource : IEnumerable
    {
        /// <summary>
        /// Raised when a page has been loaded.
        /// </summary>
        event EventHandler PageChanged;

        /// <summary>
        /// All the elements, over every page.
        /// </summary>
        int TotalItemCount { get; }

        /// <summary>
        /// Loads the shown page again.
        /// </summary>
        void Refresh();

        /// <summary>
        /// Loads the last page.
        /// </summary>
        void LoadLastPage();
    }
}
