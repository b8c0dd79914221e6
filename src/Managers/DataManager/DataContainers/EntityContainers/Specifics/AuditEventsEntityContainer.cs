using Interfaces.ClassFactory;
using Interfaces.DataContainers.EntityContainers.Specifics;
using Interfaces.Entities.EntityRanges;
using Interfaces.Entities.Misc;
using Managers.DataManager.DataContainers.EntityContainers.Base;

namespace Managers.DataManager.DataContainers.EntityContainers.Specifics
{
    /// <summary>
    /// Forwards every call to the transceiver's AuditEventsDispatcher.
    /// </summary>
    public class AuditEventsEntityContainer : TransceiverEntityContainer, IAuditEventsEntityContainer
    {
        public AuditEventsEntityContainer(IClassFactory classFactory) : base(classFactory)
        {
        }

        public IAuditEventsRangeInformation GetAuditEventsRange(AuditEventsFilterInformation filterInformation, int rangeFrom, int rangeTo)
        {
            return Transceiver.AuditEventsDispatcher.GetAuditEventsRange(filterInformation, rangeFrom, rangeTo);
        }
    }
}
