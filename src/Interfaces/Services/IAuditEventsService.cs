/*
 * Fetches audit events matching an AuditEventsFilterInformation, bounded by a rangeFrom and
 * rangeTo window.
 */
using Interfaces.Entities.Misc;

namespace Interfaces.Services
{
    using Entities.EntityRanges;

    public interface IAuditEventsService
    {
        IAuditEventsRangeInformation GetAuditEventsRange(AuditEventsFilterInformation filterInformation, int rangeFrom, int rangeTo);
    }
}
