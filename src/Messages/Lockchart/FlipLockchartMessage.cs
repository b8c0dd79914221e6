/*
 * Parameterless message with no data; its type alone is the signal.
 */
using Interfaces.Managers;

namespace Messages.Lockchart
{
    public class FlipLockchartMessage : IMessageBase
    {
        public FlipLockchartMessage()
        { }
    }
}
