/*
 * One range of audit events with total count, range bounds and the filters that selected it; here
 * the event list is settable.
 */
using System;
using System.Collections.Generic;

using Interfaces.Entities.AuditEvents;

using Types.AuditEvents;

namespace Interfaces.Entities.EntityRanges
{
    public interface IAuditEventsRangeInformation
    {
        int TotalAuditEvents { set; get; }
        int RangeFrom { set; get; }
        int RangeTo { set; get; }
        List<IAuditEvent> AuditEvents { set; get; }

        // Filters.
        bool UsedEventTypeFilter { set; get; }
        AuditEventType EventTypeFilter { set; get; }
        /// <summary>
        /// Pairs with the two DateTime bounds below, which as value types cannot be null to mean no
        /// filter.
        /// </summary>
        bool UsedDateTimeFilter { set; get; }
        DateTime FromDateTimeFilter { set; get; }
        DateTime ToDateTimeFilter { set; get; }
        bool UsedCYMENEXFilter { set; get; }
        string CYMENEXFilter { set; get; }
        bool UsedUserFilter { set; get; }
        int UserIDInstallationFilter { set; get; }
        int UserIDFilter { set; get; }
    }
}
