/*
 * Carries no data; its type alone identifies the lock chart cylinder selection sync event.
 */
using Interfaces.Managers;

namespace Messages.KeyAccesses
{
    public class SynchronizeSelectedCylinderFromLockchartMessage : IMessageBase
    {
        public SynchronizeSelectedCylinderFromLockchartMessage() { }
    }
}
