/*
 * Per-node state: its ListNodeState plus a count of sub-items.
 */
using Types.UI;

namespace Interfaces.LoadOnDemanController
{
    public interface ILoadOnDemandControllerNodeStatus
    {

        ListNodeState Status { get; set; }
        int NumSubItems { get; set; }

    }
}
