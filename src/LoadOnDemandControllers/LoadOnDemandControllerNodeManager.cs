namespace LoadOnDemandControllers
{
    using System.Collections.Generic;

    using Interfaces.LoadOnDemanController;

    using Types.UI;

    /// <summary>
    /// The node states of a multi-level list by node id, kept across reloads so that a group is
    /// shown again as the user left it.
    /// </summary>
    public class LoadOnDemandControllerNodeManager : ILoadOnDemandControllerNodeManager
    {
        private readonly Dictionary<int, ILoadOnDemandControllerNodeStatus> _Nodes = new Dictionary<int, ILoadOnDemandControllerNodeStatus>();

        public void AddNode(int id, ILoadOnDemandControllerNodeStatus nodeStatus)
        {
            this._Nodes[id] = nodeStatus;
        }

        public void UpdateNode(int id, ILoadOnDemandControllerNodeStatus nodeStatus)
        {
            this._Nodes[id] = nodeStatus;
        }

        /// <summary>
        /// Changes the state of a known node; an unknown id is added with no sub items.
        /// </summary>
        public void UpdateNode(int id, ListNodeState nodeStatus)
        {
            ILoadOnDemandControllerNodeStatus node = this.FindNode(id);
            if (node == null)
            {
                this._Nodes[id] = new LoadOnDemandControllerNodeStatus { Status = nodeStatus };
                return;
            }

            node.Status = nodeStatus;
        }

        public void DeleteNode(int id)
        {
            this._Nodes.Remove(id);
        }

        /// <summary>
        /// Null when the id is unknown.
        /// </summary>
        public ILoadOnDemandControllerNodeStatus FindNode(int id)
        {
            ILoadOnDemandControllerNodeStatus node;
            return this._Nodes.TryGetValue(id, out node) ? node : null;
        }

        public void Clear()
        {
            this._Nodes.Clear();
        }
    }
}
