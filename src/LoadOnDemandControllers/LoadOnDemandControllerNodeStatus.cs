namespace LoadOnDemandControllers
{
    using Interfaces.LoadOnDemanController;

    using Types.UI;

    /// <summary>
    /// State of one group node of a multi-level list: opened, closed or collapsed, and its count of
    /// sub items.
    /// </summary>
    public class LoadOnDemandControllerNodeStatus : ILoadOnDemandControllerNodeStatus
    {
        public ListNodeState Status { get; set; }

        public int NumSubItems { get; set; }
    }
}
