using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;
using Interfaces.LoadOnDemand;

namespace ApplicationContextService.LoadOnDemand
{
    /// <summary>
    /// The buffer and scroll state of the shared multi-level (key) list, with its node status.
    /// </summary>
    public class ApplicationContextSharedLoadOnDemandMultiLevelListInfo : ApplicationContextSharedLoadOnDemandListInfo, IApplicationContextSharedLoadOnDemandMultiLevelListInfo
    {
        public ILoadOnDemandControllerNodeManager KeyListNodeStatus { get; set; }

        public IBasicInfoItems BasicInfoItems { get; set; }

        public ILoadOnDemandBufferInfo BufferInfo { get; set; }

        public new void Clear()
        {
            base.Clear();
            KeyListNodeStatus = null;
            BasicInfoItems = null;
            BufferInfo = null;
        }
    }
}
