using ViewModels.Base;

namespace ViewModels.RevokeSession
{
    /// <summary>
    /// View model of the window that shows the session to revoke.
    /// </summary>
    public class VMRevokeSessionShowInfo : VMBase
    {
    }
}
