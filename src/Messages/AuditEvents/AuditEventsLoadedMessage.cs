/*
 * Signals that audit events were loaded and carries no data.
 */
using Interfaces.Managers;

namespace Messages.AuditEvents
{
    public class AuditEventsLoadedMessage : IMessageBase
    {
        public AuditEventsLoadedMessage() { }
    }
}
