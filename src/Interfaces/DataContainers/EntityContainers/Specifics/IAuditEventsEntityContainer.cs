/*
 * Declares reading a filtered range of audit events between two positions and clearing the
 * container's data.
 */
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Misc;

namespace Interfaces.DataContainers.EntityContainers.Specifics
{
	public interface IAuditEventsEntityContainer
	{
		IAuditEventsRangeInformation GetAuditEventsRange(AuditEventsFilterInformation filterInformation, int rangeFrom, int rangeTo);
		void ClearData();
	}
}
