using Interfaces.ClassFactory;
using Interfaces.LoadOnDemand;

namespace ApplicationContextService.LoadOnDemand
{
    /// <summary>
    /// The list buffers shared between the load on demand controllers of the session.
    /// </summary>
    public class ApplicationContextSharedLoadOnDemandInfo : IApplicationContextSharedLoadOnDemandInfo
    {
        public ApplicationContextSharedLoadOnDemandInfo(IClassFactory classFactory)
        {
            SharedLoadOnDemandCylindersInfo = new ApplicationContextSharedLoadOnDemandListInfo();
            SharedLoadOnDemandCLIQGOKeysInfo = new ApplicationContextSharedLoadOnDemandListInfo();
            SharedLoadOnDemandKeysInfo = new ApplicationContextSharedLoadOnDemandMultiLevelListInfo();
        }

        public IApplicationContextSharedLoadOnDemandListInfo SharedLoadOnDemandCylindersInfo { get; set; }

        public IApplicationContextSharedLoadOnDemandListInfo SharedLoadOnDemandCLIQGOKeysInfo { get; set; }

        public IApplicationContextSharedLoadOnDemandMultiLevelListInfo SharedLoadOnDemandKeysInfo { get; set; }

        public void Clear()
        {
            SharedLoadOnDemandCylindersInfo?.Clear();
            SharedLoadOnDemandCLIQGOKeysInfo?.Clear();
            SharedLoadOnDemandKeysInfo?.Clear();
        }
    }
}
