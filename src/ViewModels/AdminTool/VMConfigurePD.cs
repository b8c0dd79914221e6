using ViewModels.Base;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// View model of the window that configures a programming device.
    /// </summary>
    public class VMConfigurePD : VMBase
    {
    }
}
