using System;
using Interfaces.Actions;
using Interfaces.ClassFactory;
using Interfaces.Entities.Misc;
using MessagesManager.Messages.General;

namespace Actions.AuditEvents
{
    /// <summary>
    /// The audit event list's filter and the dates it is filtered between; the list reads them
    /// from the messages.
    /// </summary>
    public class AuditEventActions : ViewActionsBase, IAuditEventActions
    {
        public AuditEventActions(IClassFactory classFactory) : base(classFactory)
        {
        }

        public void FilterAuditEventList(AuditEventsFilterInformation auditEventsFilterInformation)
        {
            MessageManager.Send(new AuditEventListFiltered(auditEventsFilterInformation));
        }

        public void DateTimeFrom(DateTime dateTime, string id)
        {
            MessageManager.Send(new AuditEventDateTimeFromChangedMessage(dateTime, id));
        }

        public void DateTimeTo(DateTime dateTime, string id)
        {
            MessageManager.Send(new AuditEventDateTimeToChangedMessage(dateTime, id));
        }
    }
}
