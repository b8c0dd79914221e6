/*
 * Empty message: it carries nothing, and only its type is meaningful.
 */
using Interfaces.Managers;

namespace Messages.Lockchart
{
    public class RefreshLockChartAccessesFromDBMessage : IMessageBase
    {
        public RefreshLockChartAccessesFromDBMessage()
        { }
    }
}
