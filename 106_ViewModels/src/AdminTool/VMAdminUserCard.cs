using ViewModels.Base;

namespace ViewModels.AdminTool
{
    /// <summary>
    /// View model of the card of an administrator user, shown and edited.
    /// </summary>
    public class VMAdminUserCard : VMBase
    {
    }
}
