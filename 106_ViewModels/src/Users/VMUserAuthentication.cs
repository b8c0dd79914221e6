using ViewModels.Base;

namespace ViewModels.Users
{
    /// <summary>
    /// View model of the user authentication window.
    /// </summary>
    public class VMUserAuthentication : VMBase
    {
    }
}
