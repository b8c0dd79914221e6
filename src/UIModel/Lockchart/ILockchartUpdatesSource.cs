using System;

namespace UIModel.Lockchart
{
    /// <summary>
    /// Element updates together with the saved authorization changes.
    /// </summary>
    public interface ILockchartUpdatesSource : ILockchartElementUpdatesSource
    {
        event EventHandler<AuthorizationChangeEventArgs> AuthorizationChanged;
    }
}
