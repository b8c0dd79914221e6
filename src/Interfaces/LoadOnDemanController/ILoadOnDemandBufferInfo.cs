using Interfaces.LoadOnDemanController;
using Interfaces.Collections;

namespace Interfaces.LoadOnDemanController
{
    /// <summary>
    /// Window of list rows held in memory; the thresholds mark the rows whose crossing by Position
    /// triggers the next server request. TotalRecords is a double.
    /// </summary>
    public interface ILoadOnDemandBufferInfo
    {
        /// <summary>
        /// The first item in the buffer
        /// </summary>
        int BufferTop { get; set; }

        /// <summary>
        /// The last item in the buffer
        /// </summary>
        int BufferBottom { get; set; }

        /// <summary>
        /// First item to be requested to server when the position is over it
        /// </summary>
        int BufferTopThreshold { get; set; }

        /// <summary>
        /// Last item to be requested to server when the position is under it
        /// </summary>
        int BufferBottomThreshold { get; set; }

        /// <summary>
        /// The current position
        /// </summary>
        int Position { get; set; }

        /// <summary>
        /// Number of buffered items
        /// </summary>
        int BufferSize { get; set; }

        /// <summary>
        /// Number of total items
        /// </summary>
        double TotalRecords { get; set; }
    }
}
