/*
 * Carries no data; its type alone identifies the cylinder list selection sync event.
 */
using Interfaces.Managers;

namespace Messages.CylinderList
{
    public class SynchronizeSelectedCylinderFromCylinderListMessage : IMessageBase
    {
        public SynchronizeSelectedCylinderFromCylinderListMessage() { }
    }
}
