/*
 * Declares actions that filter the audit event list and set the from and to bounds of its date
 * range, with each bound tagged by a string id.
 */
using System;
using Interfaces.Entities.Misc;

namespace Interfaces.Actions
{
    public interface IAuditEventActions
    {
        void FilterAuditEventList(AuditEventsFilterInformation auditEventsFilterInformation);
        void DateTimeFrom(DateTime dateTime, string id);
        void DateTimeTo(DateTime dateTime, string id);
    }
}
