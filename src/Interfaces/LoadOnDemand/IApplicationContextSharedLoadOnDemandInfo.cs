/*
 * Groups the shared load-on-demand state for three lists; the keys list uses the multi-level
 * variant with node tracking, and the other two use the flat one.
 */
using Interfaces.LoadOnDemanController;
using Interfaces.LoadOnDemanController.UIModel;

namespace Interfaces.LoadOnDemand
{
    public interface IApplicationContextSharedLoadOnDemandInfo
    {
        IApplicationContextSharedLoadOnDemandListInfo SharedLoadOnDemandCylindersInfo { get; set; }

        IApplicationContextSharedLoadOnDemandListInfo SharedLoadOnDemandCLIQGOKeysInfo { get; set; }

        IApplicationContextSharedLoadOnDemandMultiLevelListInfo SharedLoadOnDemandKeysInfo { get; set; }

        void Clear();

    }
}
