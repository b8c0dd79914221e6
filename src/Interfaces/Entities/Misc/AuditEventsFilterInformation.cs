/*
 * Holds the filter passed to FilterAuditEventList. Each criterion pairs a Use flag with its value,
 * and the constructor sets all four Use flags to false, while the values get defaults.
 */
using System;
using Types.AuditEvents;

namespace Interfaces.Entities.Misc
{
    public class AuditEventsFilterInformation
    {
        #region CONSTRUCTOR
        public AuditEventsFilterInformation()
        {
            UseEventTypeFilter = false;
            // Gets a fixed default even though UseEventTypeFilter starts false. The flag says
            // whether this value is applied.
            EventTypeFilter = AuditEventType.AddedLocalPD;
            UseDateTimeFilter = false;
            UseCYMENEXFilter = false;
            CYMENEXFilter = "";
            UseUserFilter = false;
            UserIDInstallationFilter = 0;
            UserIDFilter = 0;
        }
        #endregion

        #region PROPERTIES
        public bool UseEventTypeFilter{ get; set;}
        public AuditEventType EventTypeFilter { get; set; }
        public bool UseDateTimeFilter { get; set; }
        /// <summary>
        /// Both date bounds are nullable, and the constructor leaves them null.
        /// </summary>
        public DateTime? FromDateTimeFilter { get; set; }
        public DateTime? ToDateTimeFilter { get; set; }
        public bool UseCYMENEXFilter { get; set; }
        public string CYMENEXFilter { get; set; }
        public bool UseUserFilter { get; set; }
        /// <summary>
        /// The user filter takes two ids, an installation id and a user id, and both start at 0.
        /// </summary>
        public int UserIDInstallationFilter { get; set; }
        public int UserIDFilter { get; set; }
        #endregion
    }
}
