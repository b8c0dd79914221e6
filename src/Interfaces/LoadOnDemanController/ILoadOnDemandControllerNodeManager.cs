/*
 * Keeps node status entries keyed by integer id; UpdateNode can replace a whole status object or
 * only its ListNodeState.
 */
using Types.UI;

namespace Interfaces.LoadOnDemanController
{
    public interface ILoadOnDemandControllerNodeManager 
    {
        void AddNode(int id, ILoadOnDemandControllerNodeStatus nodeStatus);

        void UpdateNode(int id, ILoadOnDemandControllerNodeStatus nodeStatus);

        void UpdateNode(int id, ListNodeState nodeStatus);

        void DeleteNode(int id);

        ILoadOnDemandControllerNodeStatus FindNode(int id);

        void Clear();

    }
}
