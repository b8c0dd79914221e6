using System;
using System.Collections.Generic;
using Interfaces.Entities.AuditEvents;
using Interfaces.Entities.EntityRanges;
using Types.AuditEvents;

namespace UIModel.EntityRanges
{
    /// <summary>
    /// One page of audit events with the filters the server applied to read it.
    /// </summary>
    public class AuditEventsRangeInformation : IAuditEventsRangeInformation
    {
        public int TotalAuditEvents { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<IAuditEvent> AuditEvents { get; set; } = new List<IAuditEvent>();
        public bool UsedEventTypeFilter { get; set; }
        public AuditEventType EventTypeFilter { get; set; }
        public bool UsedDateTimeFilter { get; set; }
        public DateTime FromDateTimeFilter { get; set; }
        public DateTime ToDateTimeFilter { get; set; }
        public bool UsedCYMENEXFilter { get; set; }
        public string CYMENEXFilter { get; set; }
        public bool UsedUserFilter { get; set; }
        public int UserIDInstallationFilter { get; set; }
        public int UserIDFilter { get; set; }
    }
}
