using ViewModels.Base;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// View model of the window that configures the authentication programming device.
    /// </summary>
    public class VMConfigureAuthenticationPD : VMBase
    {
    }
}
