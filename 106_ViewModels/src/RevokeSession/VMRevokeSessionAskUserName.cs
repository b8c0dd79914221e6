using ViewModels.Base;

namespace ViewModels.RevokeSession
{
    /// <summary>
    /// View model of the window that asks whose session is revoked.
    /// </summary>
    public class VMRevokeSessionAskUserName : VMBase
    {
    }
}
