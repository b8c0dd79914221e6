/*
 * Returns one slice of audit events: the filter that was used, the RangeFrom and RangeTo bounds,
 * the events in that slice and a separate total count.
 */
using System.Collections.Generic;
using OnlineSOs.AuditEvents.Events.Base;
using OnlineSOs.Entities.AuditEvents;

namespace OnlineSOs.MulticommandResults.MulticommandResultSecureDataClasses
{
    public class MulticommandResultSecureGetAuditEventsRange
    {
        /// <summary>
        /// The event list and the filter start empty rather than null; RangeFrom, RangeTo and
        /// TotalAuditEvents start at 0.
        /// </summary>
        public MulticommandResultSecureGetAuditEventsRange()
        {
            AuditEvents = new List<AuditEventSO>();
            FilterInformation = new AuditEventsFilterInformationSO();
        }

        public AuditEventsFilterInformationSO FilterInformation { get; set; }
        public int RangeFrom { get; set; }
        public int RangeTo { get; set; }
        public List<AuditEventSO> AuditEvents { get; set; }
        /// <summary>
        /// TotalAuditEvents is set on its own, so it can differ from AuditEvents.Count.
        /// </summary>
        public int TotalAuditEvents { get; set; }
    }
}
