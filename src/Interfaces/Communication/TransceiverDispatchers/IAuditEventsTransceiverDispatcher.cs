using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Misc;

namespace Interfaces.Communication.TransceiverDispatchers
{
    /// <summary>
    /// Reads audit events one page at a time.
    /// </summary>
    public interface IAuditEventsTransceiverDispatcher
    {
        /// <summary>
        /// Get ranges of audit-events based upon various parameters like (start/end-dates, -times, -user...)
        /// </summary>
        /// <param name="filterInformation">Parameters to apply to find information</param>
        /// <param name="rangeFrom">Number of record to start</param>
        /// <param name="rangeTo">Number of record to end</param>
        IAuditEventsRangeInformation GetAuditEventsRange(AuditEventsFilterInformation filterInformation, int rangeFrom, int rangeTo);
    }
}
