/*
 * Shared state of a flat load-on-demand list: buffer bounds, total record count, buffered items
 * and scroll position.
 */
using Interfaces.Collections;

namespace Interfaces.LoadOnDemand
{
    public interface IApplicationContextSharedLoadOnDemandListInfo
    {
        /// <summary>
        /// Index bounds of the buffered window within the whole list.
        /// </summary>
        int BufferTop { get; set; }

        int BufferBottom { get; set; }

        double TotalRecords { get; set; }

        IDispatchingObservableCollection<object> BufferItems { get; set; }

        void Clear();

        // Current position of the scrollbar
        double Position { get; set; }

        bool ConcurrencyErrorDetected { get; set; }

    }
}
