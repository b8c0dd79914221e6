/*
 * Shared state of a multi-level load-on-demand list: the same buffer fields as the flat list info,
 * plus node status tracking, the item model and a buffer info object.
 */
using Interfaces.Collections;
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.LoadOnDemand
{
    public interface IApplicationContextSharedLoadOnDemandMultiLevelListInfo
    {
        int BufferTop { get; set; }

        int BufferBottom { get; set; }

        double TotalRecords { get; set; }

        IDispatchingObservableCollection<object> BufferItems { get; set; }

        /// <summary>
        /// Tracks per-node state by id for the list's expandable nodes.
        /// </summary>
        ILoadOnDemandControllerNodeManager KeyListNodeStatus { get; set; }

        IBasicInfoItems BasicInfoItems { get; set; }

        ILoadOnDemandBufferInfo BufferInfo { get; set; }

        void Clear();

        // Current position of the scrollbar
        double Position { get; set; }

        bool ConcurrencyErrorDetected { get; set; }

    }
}
